/*
 * Shared SDK state for the menus: one SDKControl for the whole game, and the more-game list,
 * which stays null until a caller fills it; the menus then use their own package names.
 */
using System.Collections.Generic;
using SDK.Api;

public class ConstantSdk
{
    public static SDKControl sdkControl = new SDKControl();
    public static List<MoreApp> listMoreApp;
}

public class MoreApp
{
    public string icon;
    public string url;
}

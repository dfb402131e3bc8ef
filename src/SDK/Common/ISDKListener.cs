/*
 * Callbacks reporting the SDK's finish with a code and text, or an error.
 */
namespace SDK.Common
{
    public interface ISDKListener
    {
        void onFinish(int intfinish, string str);
        void onError(string str);
    }
}

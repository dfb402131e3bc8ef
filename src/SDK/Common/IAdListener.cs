/*
 * Callbacks for an ad's load, its failure with an error text, and its dismissal.
 */
namespace SDK.Common
{
    public interface IAdListener
    {
        void onLoaded(string param);
        void onError(string param, string error);
        void onDismissed(string param);
    }
}

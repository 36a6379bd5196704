// A plain stand-in for Unity IAP's extension namespace (UnityEngine.Purchasing.Extension): the module type the builder is made from.
namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule
    {
    }
}

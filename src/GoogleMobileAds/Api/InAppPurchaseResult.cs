/*
 * Contracts for in-app purchase handling in Google Mobile Ads. A custom processor receives each
 * purchase and records a resolution on it. The default processor validates SKUs, supplies the
 * Android public key and is handed completed results, which can be finished.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType : int
    {
        Failure = 0,
        Success = 1,
        Cancelled = 2,
        InvalidProduct = 3,
    }

    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }

    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);

        string AndroidPublicKey { get; }
    }

    public interface IInAppPurchaseResult
    {
        string ProductId { get; }

        void FinishPurchase();
    }
}

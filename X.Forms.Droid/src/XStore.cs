/*
 * Connects the Android store interface to Xamarin.InAppBilling by turning each request (connect,
 * fetch products, list purchases, buy, consume) into a handler object that is added to mHandlers
 * and then started. Init subscribes to the connection's events, and after OnConnected to the
 * billing handler's events, and each event is sent through ProcessEvents to every handler that is
 * not yet done. Each handler ignores events that don't concern it and reports through its
 * callback, then sets IsDone, which removes it from the list. Init must run before any request,
 * and buying looks the product up in a static cache that only GetProducts fills, so products must
 * be fetched first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.InAppBilling;
using X.Forms.Core;
using X.Forms.Core.Extensions;

namespace X.Forms.Droid
{
    public class XStore : XIStore
	{
		#region Cache

		/// <summary>
		/// Static, so the cache is shared by every XStore instance and outlives Disconnect; keys
		/// are store product ids.
		/// </summary>
		private static Dictionary<string, Product> mProducts = new Dictionary<string, Product>();

		/// <summary>
		/// Uses the indexer rather than Add, so fetching the same sku again replaces the cached
		/// Product instead of throwing on a duplicate key.
		/// </summary>
		private static void SaveProducts(IEnumerable<Product> products)
		{
            foreach (var product in products)
            {
				mProducts[product.ProductId] = product;
            }
        }

        /// <summary>
        /// Returns null when the sku was never returned by a GetProducts query; BuyHandler treats
        /// that as a failed purchase.
        /// </summary>
        private static Product FindProduct(string sku)
		{
			Product result = null;

			mProducts.TryGetValue(sku, out result);

			return result;
        }

        #endregion
		#region Handlers

        /// <summary>
        /// Has one callback per connection or billing-handler event; XStore broadcasts each event
        /// to all pending handlers, so an implementation must filter events by sku or token itself.
        /// </summary>
        private interface IHandler
        {
            bool IsDone { get; }

            event Action<IHandler, bool> OnDone;

            void Invoke();

            void OnConnected();
            void OnDisconnected();
            void OnInAppBillingError(InAppBillingErrorType error, string message);
            void OnGetProductsError(int responseCode, Bundle ownedItems);
            void OnProductPurchased(int response, Purchase purchase, string purchaseData, string purchaseSignature);
            void OnProductPurchasedError(int responseCode, string sku);
            void BuyProductError(int responseCode, string sku);
            void OnPurchaseConsumed(string token);
            void OnPurchaseConsumedError(int responseCode, string token);
            void OnPurchaseFailedValidation(Purchase purchase, string purchaseData, string purchaseSignature);
            void OnUserCanceled();
            void OnInvalidOwnedItemsBundleReturned(Bundle ownedItems);
            void InAppBillingProcesingError(string message);
            void QueryInventoryError(int responseCode, Bundle skuDetails);
        }

        /// <summary>
        /// Supplies empty defaults for every event callback and owns the IsDone flag whose setter
        /// notifies XStore.
        /// </summary>
        private abstract class BaseHandler : IHandler
        {
            private bool mIsDone;

            public BaseHandler(InAppBillingServiceConnection service)
            {
                Service = service;
            }

            public InAppBillingServiceConnection Service { get; private set; }

            /// <summary>
            /// Setting IsDone raises OnDone with the new value; XStore's listener removes the
            /// handler only when the value is true, so setting false just notifies.
            /// </summary>
            public bool IsDone
            {
                get { return mIsDone; }
                protected set
                {
                    mIsDone = value;

                    if (OnDone != null)
                    {
                        OnDone.Invoke(this, mIsDone);
                    }
                }
            }

            /// <summary>
            /// XStore subscribes OnHandlerDoneChanged here before Invoke, so a handler that
            /// finishes synchronously inside Invoke is still removed.
            /// </summary>
            public event Action<IHandler, bool> OnDone;

            public abstract void Invoke();

            public virtual void BuyProductError(int responseCode, string sku)
            {
                
            }

            public virtual void InAppBillingProcesingError(string message)
            {
                
            }

            public virtual void OnConnected()
            {
                
            }

            public virtual void OnDisconnected()
            {
                
            }

            public virtual void OnGetProductsError(int responseCode, Bundle ownedItems)
            {
                
            }

            public virtual void OnInAppBillingError(InAppBillingErrorType error, string message)
            {
                
            }

            public virtual void OnInvalidOwnedItemsBundleReturned(Bundle ownedItems)
            {
                
            }

            public virtual void OnProductPurchased(int response, Purchase purchase, string purchaseData, string purchaseSignature)
            {
                
            }

            public virtual void OnProductPurchasedError(int responseCode, string sku)
            {
                
            }

            public virtual void OnPurchaseConsumed(string token)
            {
                
            }

            public virtual void OnPurchaseConsumedError(int responseCode, string token)
            {
                
            }

            public virtual void OnPurchaseFailedValidation(Purchase purchase, string purchaseData, string purchaseSignature)
            {
                
            }

            public virtual void OnUserCanceled()
            {
                
            }

            public virtual void QueryInventoryError(int responseCode, Bundle skuDetails)
            {
                
            }
        }

        /// <summary>
        /// Completes a Connect request: Invoke starts the connection, and the result arrives later
        /// through OnConnected (true) or OnInAppBillingError (false).
        /// </summary>
        private class ConnectHandler : BaseHandler
        {
			private Action<bool> mResult;
            public ConnectHandler(Action<bool> result, InAppBillingServiceConnection service) : base(service)
            {
				mResult = result;
            }

            public override void Invoke()
            {
				Service.Connect();
            }
            
            public override void BuyProductError(int responseCode, string sku)
            {
                
            }

            public override void InAppBillingProcesingError(string message)
            {
                
            }

            /// <summary>
            /// Only this handler type reacts to OnConnected, so it reports true and finishes.
            /// </summary>
            public override void OnConnected()
            {
				mResult.Invoke(true);

                IsDone = true;
            }

            public override void OnDisconnected()
            {
                
            }

            public override void OnGetProductsError(int responseCode, Bundle ownedItems)
            {
                
            }

            /// <summary>
            /// Any billing error raised while this handler is pending ends the connect attempt with
            /// false, without checking the error type.
            /// </summary>
            public override void OnInAppBillingError(InAppBillingErrorType error, string message)
            {
				mResult.Invoke(false);

				IsDone = true;
            }

            public override void OnInvalidOwnedItemsBundleReturned(Bundle ownedItems)
            {
                
            }

            public override void OnProductPurchased(int response, Purchase purchase, string purchaseData, string purchaseSignature)
            {
                
            }

            public override void OnProductPurchasedError(int responseCode, string sku)
            {
                
            }

            public override void OnPurchaseConsumed(string token)
            {
                
            }

            public override void OnPurchaseConsumedError(int responseCode, string token)
            {
                
            }

            public override void OnPurchaseFailedValidation(Purchase purchase, string purchaseData, string purchaseSignature)
            {
                
            }

            public override void OnUserCanceled()
            {
                
            }


            public override void QueryInventoryError(int responseCode, Bundle skuDetails)
            {
                
            }
        }

        /// <summary>
        /// Queries product details for a list of skus, maps them to XProduct and caches the raw
        /// Product objects for later purchases.
        /// </summary>
        private class GetProductsHandler : BaseHandler
        {
            private IEnumerable<string> mSkus;
            private Action<IEnumerable<XProduct>, bool> mResult;
            /// <summary>
            /// Set by the error events so that the task continuation does not report a second
            /// failure after an error event has already reported one.
            /// </summary>
            private bool mHasError;

            public GetProductsHandler(IEnumerable<string> skus, Action<IEnumerable<XProduct>, bool> result, InAppBillingServiceConnection service) : base(service)
            {
                mSkus = skus;
                mResult = result;
            }

            public override void Invoke()
			{
				// The sku sequence is materialised into a list for the query; the callback runs in
				// the ContinueWith continuation once the query task ends.
				Service.BillingHandler.QueryInventoryAsync(mSkus.ToList(), ItemType.Product)
					   .ContinueWith(products =>
					   {
						   var result = new List<XProduct>();

						   // IsFaulted and IsCanceled are checked before Result, and the || stops
						   // at the first true test, because reading Result on a faulted or
						   // cancelled task throws AggregateException.
						   if (products.IsCanceled || products.IsFaulted || products.Result == null || products.Exception != null)
						   {
                               // If OnGetProductsError or QueryInventoryError already reported the
                               // failure, this branch stays silent so the caller's callback runs
                               // only once for the error.
                               if (!mHasError)
                               {
                                   mResult.Invoke(result, false);

                                     IsDone = true;
                               }
						   }
						   else
						   {
                               // Cost is the micros amount converted by GetCost, while
                               // CostFormated keeps the store's ready-formatted price string
                               // unchanged.
                               foreach (var product in products.Result)
                               {
                                   result.Add(new XProduct
                                   {
		                               Sku = product.ProductId,
	                                   Cost = GetCost(product.Price_Amount_Micros),
	                                   CostCurrency = product.Price_Currency_Code,
		                               CostFormated = product.Price,
		                               Title = product.Title,
		                               Description = product.Description,
		                               Type = product.Type
                                   });
                               }

                               // Caching the library Product objects is what lets BuyHandler later
                               // buy by sku, since BuyProduct needs the original Product.
                               SaveProducts(products.Result);

                               mResult.Invoke(result, true);
                               IsDone = true;
                           }
					   });
            }

            public override void BuyProductError(int responseCode, string sku)
            {
                
            }

            public override void InAppBillingProcesingError(string message)
            {
                
            }

            public override void OnConnected()
            {
                
            }

            public override void OnDisconnected()
            {
                
            }

            /// <summary>
            /// Reports an empty list with false and finishes; mHasError keeps the query
            /// continuation from reporting a second failure.
            /// </summary>
            public override void OnGetProductsError(int responseCode, Bundle ownedItems)
            {
                mHasError = true;

                var result = new List<XProduct>();

                mResult.Invoke(result, false);

				IsDone = true;
            }

            public override void OnInAppBillingError(InAppBillingErrorType error, string message)
            {
                
            }

            public override void OnInvalidOwnedItemsBundleReturned(Bundle ownedItems)
            {
                
            }

            public override void OnProductPurchased(int response, Purchase purchase, string purchaseData, string purchaseSignature)
            {
                
            }

            public override void OnProductPurchasedError(int responseCode, string sku)
            {
                
            }

            public override void OnPurchaseConsumed(string token)
            {
                
            }

            public override void OnPurchaseConsumedError(int responseCode, string token)
            {
                
            }

            public override void OnPurchaseFailedValidation(Purchase purchase, string purchaseData, string purchaseSignature)
            {
                
            }

            public override void OnUserCanceled()
            {
                
            }


            /// <summary>
            /// Handled the same way as OnGetProductsError: empty list, false, done, and the flag
            /// set for the continuation.
            /// </summary>
            public override void QueryInventoryError(int responseCode, Bundle skuDetails)
            {
                mHasError = true;

                var result = new List<XProduct>();

                mResult.Invoke(result, false);

				IsDone = true;
            }

            /// <summary>
            /// Returns 0 for null or empty input, and also when no part parses, because a failed
            /// Double.TryParse leaves result at 0.
            /// </summary>
            private double GetCost(string cost)
            {
				if (string.IsNullOrEmpty(cost))
				{
					return 0;
				}

				double result = 0;

				var separators = new string[] { " " };
                // Splitting on spaces with RemoveEmptyEntries means a string of only spaces yields
                // no parts, so the loop never runs and 0 is returned.
                var parts = cost.Split(separators, StringSplitOptions.RemoveEmptyEntries);

				foreach (var part in parts)
                {
					var list = new List<char>(part.Length);

					// The loop walks the whole cost string rather than the current part, so every
					// part yields the same digits and the first successful parse ends the loop.
					// Digits, '.' and ',' are kept and everything else is discarded. For example
					// "1 990 000" gives "1990000", and "990000 RUB" gives "990000". The figure is
					// in micros, so it is divided by 1,000,000 below, and Double.TryParse uses
					// the current culture, so the meaning of ',' and '.' depends on the device
					// locale.
					foreach (var symbol in cost)
                    {
						if (char.IsDigit(symbol))
						{
							list.Add(symbol);
						}
						else if(symbol == '.' || symbol == ',')
						{
							list.Add(symbol);
                        }
                    }

					if (Double.TryParse(new string(list.ToArray()), out result))
					{
                        break;
                    }
                }

				// For example "990000" parses to 990000, and 990000 / 1000000 gives 0.99.
				return result / 1000000;
			}
        }

        /// <summary>
        /// Lists owned items of type Product synchronously through the billing handler and reports
        /// them as XPurchase objects.
        /// </summary>
        private class GetPurchasesHandler : BaseHandler
        {
			private Action<IEnumerable<XPurchase>, bool> mResult;

			private bool mHasError;

            public GetPurchasesHandler(Action<IEnumerable<XPurchase>, bool> result, InAppBillingServiceConnection service) : base(service)
            {
				mResult = result;
            }

            /// <summary>
            /// GetPurchases returns its results directly, so the callback and IsDone both run
            /// inside Invoke, before Invoke returns to XStore.
            /// </summary>
            public override void Invoke()
			{
                var purchases = Service.BillingHandler.GetPurchases(ItemType.Product);
                var result = new List<XPurchase>();

				foreach (var purchase in purchases)
				{
					result.Add(new XPurchase
					{
						DeveloperPayload = purchase.DeveloperPayload,
						OrderId = purchase.OrderId,
						PackageName = purchase.PackageName,
						PurchaseState = purchase.PurchaseState,
						PurchaseTime = purchase.PurchaseTime,
						PurchaseToken = purchase.PurchaseToken,
						Sku = purchase.ProductId
					});
				}

				// Success is reported as the negation of mHasError, which is false unless an error
				// event reached this handler before this line ran.
				mResult.Invoke(result, !mHasError);
				IsDone = true;
            }

            public override void BuyProductError(int responseCode, string sku)
            {
                
            }

            public override void InAppBillingProcesingError(string message)
            {
                
            }

            public override void OnConnected()
            {
                
            }

            public override void OnDisconnected()
            {
                
            }

            /// <summary>
            /// Marks the failure only; the purchase list is still reported by Invoke, with false as
            /// the success flag.
            /// </summary>
            public override void OnGetProductsError(int responseCode, Bundle ownedItems)
            {
				mHasError = true;
            }

            public override void OnInAppBillingError(InAppBillingErrorType error, string message)
            {
                
            }

            public override void OnInvalidOwnedItemsBundleReturned(Bundle ownedItems)
            {
                
            }

            public override void OnProductPurchased(int response, Purchase purchase, string purchaseData, string purchaseSignature)
            {
                
            }

            public override void OnProductPurchasedError(int responseCode, string sku)
            {
                
            }

            public override void OnPurchaseConsumed(string token)
            {
                
            }

            public override void OnPurchaseConsumedError(int responseCode, string token)
            {
                
            }

            public override void OnPurchaseFailedValidation(Purchase purchase, string purchaseData, string purchaseSignature)
            {
                
            }

            public override void OnUserCanceled()
            {
                
            }

            public override void QueryInventoryError(int responseCode, Bundle skuDetails)
            {
                mHasError = true;
            }
        }

        /// <summary>
        /// Drives one purchase: Invoke starts the billing flow, and the outcome arrives later
        /// through the purchase, error, validation or cancel events.
        /// </summary>
        private class BuyHandler : BaseHandler
        {
            private XProduct mProduct;
            private Action<XProduct, XPurchase, BuyResultState> mResult;

            public BuyHandler(XProduct product, Action<XProduct, XPurchase, BuyResultState> result, InAppBillingServiceConnection service) : base(service)
            {
                mProduct = product;

                mResult = result;
            }

            public override void Invoke()
			{
				if (Service.BillingHandler != null)
				{
					// The purchase needs the Product cached by GetProducts; a product never
					// fetched in this process is reported as a Failure at once.
					var productResult = FindProduct(mProduct.Sku);

					if (productResult != null)
					{
						Service.BillingHandler.BuyProduct(productResult);
					}
					else
					{
                        // The immediate failure paths report an empty XPurchase and leave IsDone
                        // unchanged.
                        mResult.Invoke(mProduct, new XPurchase(), BuyResultState.Failure);
                    }
				}
                else
                {
                    mResult.Invoke(mProduct, new XPurchase(), BuyResultState.Failure);
                }
            }

            /// <summary>
            /// Ignores errors for other skus, because every pending BuyHandler receives every
            /// billing event.
            /// </summary>
            public override void BuyProductError(int responseCode, string sku)
            {
                if (sku == mProduct.Sku)
				{
					// Response code 7 maps to BuyResultState.Alredy, and every other code maps to
					// Failure; the XPurchase carries only the sku.
					mResult.Invoke(mProduct, new XPurchase { Sku = sku }, responseCode == 7 ? BuyResultState.Alredy : BuyResultState.Failure);

						IsDone = true;
	            }
	        }

            public override void InAppBillingProcesingError(string message)
            {
				mResult.Invoke(mProduct, new XPurchase(), BuyResultState.Failure);

	            IsDone = true;
	        }

            public override void OnConnected()
            {
                
            }

            public override void OnDisconnected()
            {
                
            }

            public override void OnGetProductsError(int responseCode, Bundle ownedItems)
            {
                
            }

            /// <summary>
            /// Any connection-level billing error while this handler is pending fails the purchase,
            /// whatever its sku.
            /// </summary>
            public override void OnInAppBillingError(InAppBillingErrorType error, string message)
			{
				mResult.Invoke(mProduct, new XPurchase(), BuyResultState.Failure);

				IsDone = true;
			}

            public override void OnInvalidOwnedItemsBundleReturned(Bundle ownedItems)
            {
                
            }

            /// <summary>
            /// Only a purchase whose ProductId matches this handler's sku completes it; the
            /// XPurchase copies the library Purchase fields, with Sku taken from mProduct.
            /// </summary>
            public override void OnProductPurchased(int response, Purchase purchase, string purchaseData, string purchaseSignature)
			{
                if (purchase.ProductId == mProduct.Sku)
                {
					mResult.Invoke(mProduct, new XPurchase
					{
						DeveloperPayload = purchase.DeveloperPayload,
						OrderId = purchase.OrderId,
						PackageName = purchase.PackageName,
						PurchaseState = purchase.PurchaseState,
						PurchaseTime = purchase.PurchaseTime,
						PurchaseToken = purchase.PurchaseToken,
						Sku = mProduct.Sku
					}, BuyResultState.Success);
					
                    IsDone = true;
	            }
	        }

            /// <summary>
            /// Uses the same code-7 mapping as BuyProductError, again only for the matching sku.
            /// </summary>
            public override void OnProductPurchasedError(int responseCode, string sku)
			{
                if (sku == mProduct.Sku)
				{
					mResult.Invoke(mProduct, new XPurchase { Sku = sku }, responseCode == 7 ? BuyResultState.Alredy : BuyResultState.Failure);

						IsDone = true;
	            }
	        }

            public override void OnPurchaseConsumed(string token)
            {
                
            }

            public override void OnPurchaseConsumedError(int responseCode, string token)
            {
                
            }

            /// <summary>
            /// A purchase that failed validation is reported as Failure with an empty XPurchase,
            /// again only when the sku matches.
            /// </summary>
            public override void OnPurchaseFailedValidation(Purchase purchase, string purchaseData, string purchaseSignature)
            {
                if (purchase.ProductId == mProduct.Sku)
                {
					mResult.Invoke(mProduct, new XPurchase(), BuyResultState.Failure);

                    IsDone = true;
	            }
	        }

            /// <summary>
            /// Cancel carries no sku, so it completes whichever BuyHandlers are pending at that
            /// moment.
            /// </summary>
            public override void OnUserCanceled()
            {
				mResult.Invoke(mProduct, new XPurchase(), BuyResultState.Cancelled);

				IsDone = true;
            }

            public override void QueryInventoryError(int responseCode, Bundle skuDetails)
            {
                
            }
		}

        /// <summary>
        /// Consumes an owned purchase identified by its token; the result can come from
        /// ConsumePurchase's return value or from the consume events.
        /// </summary>
        private class ConsumeHandler : BaseHandler
        {
            private XPurchase mPurchase;
            private Action<XPurchase, bool> mResult;

            public ConsumeHandler(XPurchase purchase, Action<XPurchase, bool> result, InAppBillingServiceConnection service) : base(service)
            {
                mPurchase = purchase;
				mResult = result;
            }

            /// <summary>
            /// Rebuilds a library Purchase from the XPurchase fields, mapping Sku back to
            /// ProductId.
            /// </summary>
            public override void Invoke()
            {
				bool consumed = Service.BillingHandler.ConsumePurchase(new Purchase
				{
					DeveloperPayload = mPurchase.DeveloperPayload,
					OrderId = mPurchase.OrderId,
					PackageName = mPurchase.PackageName,
					PurchaseState = mPurchase.PurchaseState,
					PurchaseTime = mPurchase.PurchaseTime,
					PurchaseToken = mPurchase.PurchaseToken,
					ProductId = mPurchase.Sku
				});

				// The IsDone check stops a second callback if a consume event already finished
				// this handler during the call. A false return reports nothing here, leaving the
				// outcome to OnPurchaseConsumedError.
				if (consumed && !IsDone)
                {
					mResult.Invoke(mPurchase, true);
                    IsDone = true;
	            }
            }

            public override void BuyProductError(int responseCode, string sku)
            {
               
            }

            public override void InAppBillingProcesingError(string message)
            {
               
            }

            public override void OnConnected()
            {
                
            }

            public override void OnDisconnected()
            {
                
            }

            public override void OnGetProductsError(int responseCode, Bundle ownedItems)
            {
                
            }

            public override void OnInAppBillingError(InAppBillingErrorType error, string message)
            {
                
            }

            public override void OnInvalidOwnedItemsBundleReturned(Bundle ownedItems)
            {
                
            }

            public override void OnProductPurchased(int response, Purchase purchase, string purchaseData, string purchaseSignature)
            {
                
            }

            public override void OnProductPurchasedError(int responseCode, string sku)
            {
                
            }

            /// <summary>
            /// Matches on the purchase token, since consume events carry only the token.
            /// </summary>
            public override void OnPurchaseConsumed(string token)
            {
                if (token == mPurchase.PurchaseToken && !IsDone)
				{
					mResult.Invoke(mPurchase, true);

						IsDone = true;
	            }
	        }

            /// <summary>
            /// Reports false for this token's consume failure, unless success was already reported.
            /// </summary>
            public override void OnPurchaseConsumedError(int responseCode, string token)
			{
				if (token == mPurchase.PurchaseToken && !IsDone)
				{
					mResult.Invoke(mPurchase, false);

						IsDone = true;
	            }
	        }

            public override void OnPurchaseFailedValidation(Purchase purchase, string purchaseData, string purchaseSignature)
            {
               
            }

            public override void OnUserCanceled()
            {
                
            }

            public override void QueryInventoryError(int responseCode, Bundle skuDetails)
            {
                
            }
        }

		#endregion

		/// <summary>
		/// Created by Init; every handler gets this reference when it is constructed, so Init must
		/// come before any request.
		/// </summary>
		private InAppBillingServiceConnection mService;
		private Activity mActivity;

        /// <summary>
        /// Holds the handlers still waiting for events; ProcessEvents reads it, and
        /// OnHandlerDoneChanged and Disconnect shrink it.
        /// </summary>
        private List<IHandler> mHandlers = new List<IHandler>();

        /// <summary>
        /// The activity is kept for the billing connection that Init creates.
        /// </summary>
        public XStore(Activity activity)
		{
            mActivity = activity;   
        }

		/// <summary>
		/// Each call creates a new connection and subscribes to its three events.
		/// </summary>
		public void Init(String publicKey = null, bool simulate = false)
        {
			mService = new InAppBillingServiceConnection(mActivity, publicKey);

            // The billing handler's events are subscribed only inside OnConnected, and this runs
            // every time the connection raises OnConnected.
            mService.OnConnected += () =>
            {
                AttachToBillingHandler();

                Console.WriteLine("[XStore] OnConnected");

                ProcessEvents(handler => handler.OnConnected());
            };

            mService.OnDisconnected += () =>
            {
                Console.WriteLine("[XStore] OnDisconnected");

                ProcessEvents(handler => handler.OnDisconnected());
            };

            mService.OnInAppBillingError += (error, message) =>
            {
                Console.WriteLine("[XStore] OnInAppBillingError {0}", message);

                ProcessEvents(handler => handler.OnInAppBillingError(error, message));
            };
        }

        /// <summary>
        /// Routes each of the billing handler's events, with its arguments, to ProcessEvents, and
        /// logs it to the console first.
        /// </summary>
        private void AttachToBillingHandler()
        {
            mService.BillingHandler.OnGetProductsError += (responseCode, ownedItems) =>
            {
                Console.WriteLine("[XStore] OnGetProductsError {0}", responseCode);

                ProcessEvents(handler => handler.OnGetProductsError(responseCode, ownedItems));
            };

            mService.BillingHandler.OnProductPurchased += (response, purchase, purchaseData, purchaseSignature) =>
            {
                Console.WriteLine("[XStore] OnProductPurchased");

                ProcessEvents(handler => handler.OnProductPurchased(response, purchase, purchaseData, purchaseSignature));
            };

            mService.BillingHandler.OnProductPurchasedError += (responseCode, sku) =>
            {
                Console.WriteLine("[XStore] OnProductPurchasedError {0} {1}", responseCode, sku);

                ProcessEvents(handler => handler.OnProductPurchasedError(responseCode, sku));
            };

            mService.BillingHandler.BuyProductError += (responseCode, sku) =>
            {
                Console.WriteLine("[XStore] BuyProductError {0} {1}", responseCode, sku);

                ProcessEvents(handler => handler.BuyProductError(responseCode, sku));
            };

            mService.BillingHandler.OnPurchaseConsumed += (token) =>
            {
                Console.WriteLine("[XStore] OnPurchaseConsumed {0}", token);

                ProcessEvents(handler => handler.OnPurchaseConsumed(token));
            };

            mService.BillingHandler.OnPurchaseConsumedError += (responseCode, token) =>
            {
                Console.WriteLine("[XStore] OnPurchaseConsumedError{0} {1}", responseCode, token);

                ProcessEvents(handler => handler.OnPurchaseConsumedError(responseCode, token));
            };

            mService.BillingHandler.OnPurchaseFailedValidation += (purchase, purchaseData, purchaseSignature) =>
            {
                Console.WriteLine("[XStore] OnPurchaseFailedValidation");

                ProcessEvents(handler => handler.OnPurchaseFailedValidation(purchase, purchaseData, purchaseSignature));
            };

            mService.BillingHandler.OnUserCanceled += () =>
            {
                Console.WriteLine("[XStore] OnUserCanceled");

                ProcessEvents(handler => handler.OnUserCanceled());
            };

            mService.BillingHandler.OnInvalidOwnedItemsBundleReturned += (ownedItems) =>
            {
                Console.WriteLine("[XStore] OnInvalidOwnedItemsBundleReturned");

                ProcessEvents(handler => handler.OnInvalidOwnedItemsBundleReturned(ownedItems));
            };

            mService.BillingHandler.InAppBillingProcesingError += (message) =>
            {
                Console.WriteLine("[XStore] InAppBillingProcesingError {0}", message);

                ProcessEvents(handler => handler.InAppBillingProcesingError(message));
            };
            mService.BillingHandler.QueryInventoryError += (responseCode, skuDetails) =>
            {
                Console.WriteLine("[XStore] QueryInventoryError {0}", responseCode);

                ProcessEvents(handler => handler.QueryInventoryError(responseCode, skuDetails));
            };
        }

        /// <summary>
        /// Calls EventClearInvocations by event name, using nameof, for each event subscribed in
        /// Init and AttachToBillingHandler.
        /// </summary>
        private void ClearEvents()
        {
			if (mService != null)
			{
				mService.EventClearInvocations(nameof(mService.OnConnected));
				mService.EventClearInvocations(nameof(mService.OnDisconnected));
				mService.EventClearInvocations(nameof(mService.OnInAppBillingError));

				// Billing handler events are cleared only when a billing handler exists.
				if (mService.BillingHandler != null)
				{
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.OnGetProductsError));
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.OnProductPurchased));
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.OnProductPurchasedError));
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.BuyProductError));
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.OnPurchaseConsumed));
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.OnPurchaseConsumedError));
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.OnPurchaseFailedValidation));
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.OnUserCanceled));
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.OnInvalidOwnedItemsBundleReturned));
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.InAppBillingProcesingError));
					mService.BillingHandler.EventClearInvocations(nameof(mService.BillingHandler.QueryInventoryError));
				}
			}
        }

        /// <summary>
        /// The result callback runs later, when the connection reports OnConnected or
        /// OnInAppBillingError.
        /// </summary>
        public void Connect(Action<bool> result)
		{
			var handler = new ConnectHandler(result, mService);

			handler.OnDone += OnHandlerDoneChanged;

			mHandlers.Add(handler);

			handler.Invoke();
		}

		/// <summary>
		/// The callback receives the mapped products and a success flag; a failure gives an empty
		/// list with false.
		/// </summary>
		public void GetProducts(IEnumerable<string> skus, Action<IEnumerable<XProduct>, bool> result)
        {
            var handler = new GetProductsHandler(skus, result, mService);

			handler.OnDone += OnHandlerDoneChanged;

			mHandlers.Add(handler);

            handler.Invoke();
        }

        /// <summary>
        /// Completes before returning, because GetPurchasesHandler works synchronously.
        /// </summary>
        public void GetPurchases(Action<IEnumerable<XPurchase>, bool> result)
        {
            var handler = new GetPurchasesHandler(result, mService);

            handler.OnDone += OnHandlerDoneChanged;

            mHandlers.Add(handler);

            handler.Invoke();
        }

        /// <summary>
        /// Wraps the callback-based BuyHandler in a task that completes with the first outcome the
        /// handler reports.
        /// </summary>
        public async Task<XBuyResult> BuyAsync(XProduct purchase)
        {
            TaskCompletionSource<XBuyResult> result = new TaskCompletionSource<XBuyResult>();

            // TrySetResult is used so a later report for the same purchase is ignored instead of
            // throwing, as SetResult would on an already completed source.
            Action<XProduct, XPurchase, BuyResultState> _result = (productResult, purchaseResult, state) =>
            {
                result.TrySetResult(new XBuyResult { Product = productResult, Purchase = purchaseResult, State = state});
            };
            
            var handler = new BuyHandler(purchase, _result, mService);

            handler.OnDone += OnHandlerDoneChanged;

			mHandlers.Add(handler);

			handler.Invoke();

			// Returns as soon as a failure path in Invoke has set the result; otherwise it waits
			// for a matching billing event.
			XBuyResult buyResult = await result.Task;

            return buyResult;
        }

        /// <summary>
        /// Consumes the first owned purchase with the same sku as the argument; if listing fails or
        /// nothing matches, nothing is consumed.
        /// </summary>
        public async Task Invalidate(XPurchase purchase)
		{
			var purchases = await TryGetPurchases();

			if (purchases.Any())
			{
                // Matches by sku only, so the purchase token of the argument is not compared.
                var purschaseForConsume = purchases.FirstOrDefault(p => p.Sku.Equals(purchase.Sku));

				if (purschaseForConsume != null)
				{
					await ConsumeAsync(purschaseForConsume);
				}
            }
		}

        /// <summary>
        /// Turns GetPurchases into a task and maps a failed listing to an empty list, so callers
        /// never see an exception or null here.
        /// </summary>
        private Task<IList<XPurchase>> TryGetPurchases()
        {
			var task = new TaskCompletionSource<IList<XPurchase>>();

			GetPurchases((purchases, result) =>
			{
				if (result)
				{
					task.TrySetResult(purchases.ToList());
                }
                else
                {
                    task.TrySetResult(new List<XPurchase>());
                }
			});

			return task.Task;
        }

        /// <summary>
        /// Resolves with the first report from ConsumeHandler.
        /// </summary>
        public async Task<XConsumeResult> ConsumeAsync(XPurchase purchase)
        {
            TaskCompletionSource<XConsumeResult> result = new TaskCompletionSource<XConsumeResult>();

			// The handler's success flag is not copied; XConsumeResult carries only the purchase.
			var handler = new ConsumeHandler(purchase, (purchaseResult, state) =>
            {
				result.TrySetResult(new XConsumeResult { Purchase = purchaseResult });
			}, mService);

			handler.OnDone += OnHandlerDoneChanged;

			mHandlers.Add(handler);

			handler.Invoke();

			XConsumeResult consumeResult = await result.Task;

            return consumeResult;
        }

        /// <summary>
        /// Calls back at once, on the caller's thread, with an empty product list.
        /// </summary>
        public void RestorePurchases(Action<IEnumerable<XProduct>> result)
        {
            result(new List<XProduct>());
        }

		/// <summary>
		/// Clears the event subscriptions before disconnecting, so no event reaches handlers that
		/// are being dropped.
		/// </summary>
		public Task Disconnect()
        {
            ClearEvents();

            // Pending handlers are dropped here and their callbacks are not invoked.
            mHandlers.Clear();
			
            mService.Disconnect();

			return Task.FromResult(0);
        }

		/// <summary>
		/// The host activity passes its activity results here; they are passed to the billing
		/// handler only when the service and its BillingHandler exist, and are otherwise dropped.
		/// </summary>
		public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (mService != null && mService.BillingHandler != null)
            {
                mService.BillingHandler.HandleActivityResult(requestCode, resultCode, data);
            }
        }

        /// <summary>
        /// Removes and unsubscribes a handler once it reports done, so it gets no further events
        /// and is not kept alive by mHandlers.
        /// </summary>
        private void OnHandlerDoneChanged(IHandler handler, bool isDone)
        {
            if (isDone)
            {
                mHandlers.Remove(handler);

                handler.OnDone -= OnHandlerDoneChanged;
            }
        }

        /// <summary>
        /// Sends one event to each pending handler; this is the single path by which billing events
        /// reach handlers.
        /// </summary>
        private void ProcessEvents(Action<IHandler> onProcess)
        {
			// Iterates over a copy because a handler that finishes removes itself from mHandlers
			// through OnDone, and changing a List during foreach would throw
			// InvalidOperationException.
			var copieded = mHandlers.ToArray();

			foreach (var handler in copieded)
            {
                // Skips handlers that finished earlier in this same pass, which are still in the
                // copied array.
                if (!handler.IsDone)
                {
                    onProcess(handler);
                }
            }
        }
    }
}

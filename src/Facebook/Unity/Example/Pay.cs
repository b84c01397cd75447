/*
 * Shows a product text field and a button that starts a Facebook canvas payment for that product,
 * with the result passed to HandleResult.
 */
using Facebook.Unity;
using Facebook.Unity.Example;
using UnityEngine;

namespace Facebook.Unity.Example
{
    class Pay : MenuBase
    {
        private string payProduct = string.Empty;

        protected override void GetGui()
        {
            // Passed by ref so each redraw writes the typed text back into payProduct.
            LabelAndTextField("Product: ", ref this.payProduct);

            if (Button("Call Pay"))
            {
                this.CallFBPay();
            }

            GUILayout.Space(10);
        }

        private void CallFBPay()
        {
            FacebookDelegate<IPayResult> callback = this.HandleResult;
            FB.Canvas.Pay(this.payProduct, "purchaseitem", 1, null, null, null, null, null, callback);
        }
    }
}

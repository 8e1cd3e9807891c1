/*
 * Registers an exported activity that receives browser view intents for the msal scheme's auth
 * host, passing the sign-in redirect to BrowserTabActivity.
 */
using Android.App;
using Android.Content;
using Microsoft.Identity.Client;
namespace EvdeVik.Platforms.Android
{
	[Activity(Exported = true)]
	[IntentFilter(new[] { Intent.ActionView },
		Categories = new[] { Intent.CategoryBrowsable, Intent.CategoryDefault },
		DataHost = "auth",
		DataScheme = "msal00000000-0000-0000-0000-000000000000")]
	public class MsalActivity : BrowserTabActivity
	{
	}
}

// Stand-in for the sign-in plug-in's manager (Prime31.GPGManager): no sign-in service. A host
// reports a sign-in success through reportAuthenticationSucceeded, which raises the event.
using System;

namespace Prime31
{
	public static class GPGManager
	{
		public static event Action<string> authenticationSucceededEvent;

		public static void reportAuthenticationSucceeded(string param)
		{
			if (authenticationSucceededEvent != null)
				authenticationSucceededEvent(param);
		}
	}
}

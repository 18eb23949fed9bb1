/*
 * Declares a single-method contract that returns a receipt already encoded as a Base64 string.
 */
using UnityEngine;

namespace Swrve.IAP
{
	public interface IapReceipt
	{
		string GetBase64EncodedReceipt();
	}
}

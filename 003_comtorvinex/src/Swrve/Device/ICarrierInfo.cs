/*
 * Declares a contract of three parameterless string getters for carrier details; it holds no
 * state.
 */
namespace Swrve.Device
{
	public interface ICarrierInfo
	{
		string GetName();
		string GetIsoCountryCode();
		string GetCarrierCode();
	}
}

/*
 * Validator request types: Unknown is 0 and the default, and ValidateBattle is 1.
 */
namespace com.torvinex.wolf.validator
{
    [System.Serializable]
	public enum ValidatorReqRepType
    {
        Unknown,
        ValidateBattle
    }
}

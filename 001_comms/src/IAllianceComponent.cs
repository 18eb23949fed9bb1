/*
 * Alliance part that copies its state to and from an AllianceTO.
 */
using com.torvinex.wolf.model;

public interface IAllianceComponent
{
	void PopulateFromTO(AllianceTO to);
	void PopulateToTO(AllianceTO to);
}

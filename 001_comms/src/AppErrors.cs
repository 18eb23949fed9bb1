using System.Collections.Generic;

/// <summary>
/// The errors raised while the app runs (App.Errors): each incident is kept and written to the
/// log, as an error or, when the incident says so, on the "errors" channel only.
/// </summary>
public class AppErrors
{
	public readonly List<ErrorIncident> Incidents = new List<ErrorIncident>();

	public void Throw(ErrorIncident incident)
	{
		Incidents.Add(incident);
		if (incident.LogAsError)
		{
			Logger.Error(incident.ErrorCode, incident.ErrorMessage);
		}
		else
		{
			Logger.WarnCh("errors", incident.ErrorCode, incident.ErrorMessage);
		}
	}
}

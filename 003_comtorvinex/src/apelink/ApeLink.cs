using System.Collections.Generic;
using JsonFx.Json;

namespace com.torvinex.apelink {
	/// <summary>
	/// The APE Link core: each command of a registered module is served by the web service at its
	/// id, with the request's parameters as input, and answers with its output as JSON (raw when
	/// its descriptor says so). A command registered again under the same id replaces the first.
	/// </summary>
	public class ApeLink : IApeLink {

		private readonly WebService webService;
		private readonly List<IApeLinkModule> modules = new List<IApeLinkModule>();
		private readonly Dictionary<string, IApeLinkCommand> commands = new Dictionary<string, IApeLinkCommand>();

		public ApeLink (WebService webService) {
			this.webService = webService;
		}

		public void RegisterModule (IApeLinkModule module) {
			modules.Add(module);
			module.Load(RegisterCommand);
			// Some modules register their commands as they list their views.
			module.GetViews();
		}

		public IEnumerable<ApeLinkViewDescriptor> GetViews () {
			List<ApeLinkViewDescriptor> views = new List<ApeLinkViewDescriptor>();
			foreach (IApeLinkModule module in modules) {
				IEnumerable<ApeLinkViewDescriptor> moduleViews = module.GetViews();
				if (moduleViews != null) views.AddRange(moduleViews);
			}
			return views;
		}

		private void RegisterCommand (IApeLinkCommand command) {
			string id = command.GetID().ToLower();
			if (!commands.ContainsKey(id)) {
				webService.AddHandler(id, (parameters, onResponse) => Run(commands[id], parameters, onResponse));
			}
			commands[id] = command;
		}

		private static void Run (IApeLinkCommand command, Dictionary<string, string> parameters, System.Action<WebService.RequestHandlerResponse> onResponse) {
			bool raw = command.GetDescriptor().RawOutput;
			command.Run(parameters, output => onResponse(new WebService.RequestHandlerResponse {
				ResponseData = raw ? string.Empty + output : JsonWriter.Serialize(output)
			}));
		}

	}

}

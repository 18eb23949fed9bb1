using System;
using System.Collections.Generic;
using System.Reflection;

namespace com.torvinex.apelink {
	/// <summary>
	/// A command with an input and an output. The input's public fields are filled from the request
	/// parameters of the same name; missing ones keep their default.
	/// </summary>
	public abstract class ApeLinkCommand<TInput, TOutput> : IApeLinkCommand where TInput : new() {

		public abstract string GetID ();

		protected abstract void Execute (TInput input, Action<TOutput> onResponse);

		public void Run (IDictionary<string, string> parameters, Action<object> onResponse) {
			TInput input = new TInput();
			foreach (FieldInfo field in typeof(TInput).GetFields()) {
				string value;
				if (parameters.TryGetValue(field.Name, out value)) {
					field.SetValue(input, Convert.ChangeType(value, field.FieldType));
				}
			}
			Execute(input, output => onResponse(output));
		}

		public IEnumerable<ApeLinkCommandParameter> GetParameters () {
			List<ApeLinkCommandParameter> parameters = new List<ApeLinkCommandParameter>();
			foreach (FieldInfo field in typeof(TInput).GetFields()) {
				parameters.Add(new ApeLinkCommandParameter { name = field.Name, type = field.FieldType.Name });
			}
			return parameters;
		}

		public virtual ApeLinkCommandDescriptor GetDescriptor () {
			return new ApeLinkCommandDescriptor();
		}

	}

}

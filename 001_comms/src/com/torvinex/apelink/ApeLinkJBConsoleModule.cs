/*
 * Publishes the JBConsole menu tree to ApeLink. Load stores the registration callback, which
 * GetViews needs. GetViews walks the menu through reflected fields, and each node with a callback
 * gets a view and a registered command that share one id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace com.torvinex.apelink
{
	public class ApeLinkJBConsoleModule : IApeLinkModule
	{
		private Action<IApeLinkCommand> registerCommand;

		public ApeLinkJBConsoleModule()
		{
		}

		public void Load(Action<IApeLinkCommand> registerCommand)
		{
			this.registerCommand = registerCommand;
		}

		public IEnumerable<ApeLinkViewDescriptor> GetViews()
		{
			List<ApeLinkViewDescriptor> views = new List<ApeLinkViewDescriptor>();

			// The menu root is read as a field; if it is absent, the list comes back empty.
			object root = TryGetValue<object>(JBConsole.instance.Menu, "root");
			if (root != null)
			{
				VisitNode(views, root, null);
			}

			return views;
		}

		private void VisitNode(List<ApeLinkViewDescriptor> views, object node, string path)
		{
			string name = TryGetValue<string>(node, "Name");
			// A node without a readable string Name is skipped together with its children.
			if (name != null)
			{
                name = name.Replace(" ", "_");

				Action callback = TryGetValue<Action>(node, "Callback");
				IEnumerable children = TryGetValue<IEnumerable>(node, "Children");

				// At the root, path is null, so the result is "" and the root's name is left out.
				// A child "Tools" gets "/Tools", and its child "Do It" gets "/Tools/Do_It".
				path = path + (path != null ? name : string.Empty);
				if (callback != null)
				{
					views.Add (new ApeLinkViewDescriptor { id = "JBConsole" + path, data = "views/noSidePanel.js" });
					registerCommand(new ApeLinkJBConsoleCommand("JBConsole" + path, callback));
				}
				if (children != null) 
				{
					foreach (object child in children) 
					{
						VisitNode (views, child, path + "/");
					}
				}
            }
        }

        private static T TryGetValue<T>(object obj, string name) where T : class
        {
            // Only instance fields are searched, public or not, with case ignored. A missing
            // field, or a value that is not a T, gives null.
            FieldInfo fieldInfo = obj.GetType().GetField(name,
                   BindingFlags.IgnoreCase | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            if (fieldInfo == null)
            {
                return null;
            }
            else
            {
                return fieldInfo.GetValue(obj) as T;
            }
        }
    }
}

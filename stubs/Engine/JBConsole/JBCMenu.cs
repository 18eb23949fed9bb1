// Stand-in for the JBConsole library's console menu: a tree of items under a root item. ApeLink
// reads the fields "root", "Name", "Callback" and "Children" by name. Not the library.
using System;

public class JBCMenu
{
	private readonly JBCMenuItem root = new JBCMenuItem("Menu");

	public void Add(string path, Action callback)
	{
		JBCMenuItem item = root;
		foreach (string name in path.Split('/'))
		{
			JBCMenuItem child = item.Children.Find(c => c.Name == name);
			if (child == null)
			{
				child = new JBCMenuItem(name);
				item.Children.Add(child);
			}
			item = child;
		}
		item.Callback = callback;
	}
}

// Stand-in for the JBConsole library's menu item: a name, the action it runs and its sub-items.
// Not the library.
using System;
using System.Collections.Generic;

public class JBCMenuItem
{
	public string Name;
	public Action Callback;
	public List<JBCMenuItem> Children = new List<JBCMenuItem>();

	public JBCMenuItem(string name)
	{
		Name = name;
	}
}

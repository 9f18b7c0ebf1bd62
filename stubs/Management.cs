// Stand-in for WMI (System.Management), which Mono lacks: only the members CommCls.MoveForm calls,
// answering Win32_DisplayConfiguration's PelsWidth and PelsHeight from the primary screen.
using System.Windows.Forms;

namespace System.Management
{
	public class SelectQuery
	{
		public SelectQuery(string className) { }
	}

	public class ManagementObjectSearcher
	{
		public ManagementObjectSearcher(SelectQuery query) { }
		public ManagementObject[] Get() => new[] { new ManagementObject() };
	}

	public class ManagementObject
	{
		public PropertyData[] Properties => new[] {
			new PropertyData("PelsWidth", Screen.PrimaryScreen.Bounds.Width),
			new PropertyData("PelsHeight", Screen.PrimaryScreen.Bounds.Height) };
	}

	public class PropertyData
	{
		internal PropertyData(string name, object value) { Name = name; Value = value; }
		public string Name { get; }
		public object Value { get; }
	}
}

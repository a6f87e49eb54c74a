using System.Collections.Generic;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Facts about the system that crash events and analytics are tagged with.
	/// </summary>
	public interface IIdeaWindowsInformationGetter
	{
		string GetWindowsVersion();

		/// <summary>
		/// The machine's memory, by the memory tag names of <see cref="Constants"/>.
		/// </summary>
		Dictionary<string, string> GetMemoryTags();

		/// <summary>
		/// The GDI and USER object counts of this process and its session, by the tag names of
		/// <see cref="Constants"/>; empty where the system has none.
		/// </summary>
		Dictionary<string, string> GetGuiObjectTags();
	}
}

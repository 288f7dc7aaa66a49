/*
 * Looks up localized strings by id from the assembly's embedded string-table resources, through
 * one shared ResourceManager.
 */
using System.Resources;
namespace Sage.AOF
{
	internal class StringTable
	{
		public static string GetString(string id)
		{
			return _resources.GetString(id);
		}

		private StringTable()
		{
		}

		private static readonly ResourceManager _resources = new System.Resources.ResourceManager("Sage.AOF.StringTable", System.Reflection.Assembly.GetExecutingAssembly() );
	}
}

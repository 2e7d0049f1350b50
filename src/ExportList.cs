/*
 * Bundles an array of export/import records with a separate total count.
 */
using System;

namespace Minonex.WVH
{
	[Serializable]
	public class ExportList 
	{
		public ExportImportData[] entries;
		public int totalCount;
	}
}

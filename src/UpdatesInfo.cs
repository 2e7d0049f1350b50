using System;


namespace Minonex.WVH
{
	/// <summary>
	/// This class contains data pertaining to the updates info.
	/// </summary>
	[Serializable()]
	public class UpdatesInfo
	{
		/// <summary>
		/// Marked so that validation descends into the wrapped record.
		/// </summary>
		[Minonex.Lib.WVH.RecurseValidate()]
		public UpdatesData updates;

		/// <summary>
		/// The default constructor gives an empty record so that updates is not null after
		/// construction.
		/// </summary>
		public UpdatesInfo()
		{
			updates = new UpdatesData();
		}

		public UpdatesInfo(UpdatesData data)
		{
			this.updates = data;
		}


		public Data Data
		{
			get
			{
				return updates;
			}
		}

		
		/// <summary>
		/// Wraps each record without copying it. A null array throws, and a null entry gives a
		/// wrapper whose updates is null.
		/// </summary>
		public static UpdatesInfo[] GetUpdatesInfoArray(UpdatesData[] updatesArray)
		{
			UpdatesInfo[] wvhUpdatesInfo =  new UpdatesInfo[updatesArray.Length];
			for(int i=0;i<updatesArray.Length;i++)
			{
				wvhUpdatesInfo[i] = new UpdatesInfo(updatesArray[i]);
			}
			return wvhUpdatesInfo;
		}



}// end class
}// end namespace

/*
 * Two matching row types for the update details table, UpdatesData and UpdatesDataDesc, share the
 * same key, table, view and fields. ConvertToUpdatesData turns an object array of UpdatesDataDesc
 * items into UpdatesData items, creating one new object per element and copying every field. Both
 * types give their key, table and view names to the Data base class and pass a dictionary or
 * reader to its constructors.
 */
using System;
using System.Data;
using System.Collections;
using Minonex.WVH;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{

	[Serializable()]
	public class UpdatesData : Data
	{
		static public string PRIMARY_KEY = "UpdateID";
	
		static public string TABLE_NAME = "Minonex_WVH_Configuration.dbo.UpdatesDetails";
		
		static public string VIEW_NAME =  "Minonex_WVH_Configuration.dbo.UpdatesDetails";


		/// <summary>
		/// UpdateID is a plain int here, not a typed key class as in the tool and skin rows.
		/// </summary>
		public int UpdateID;
		public string UpdateName;
		public int UpdateCategory; 
		public string ProVersion;
		public string Prereq_Update;
		public string Prereq_Product;
		
		public string Prereq_ProductVersion;
		public string ShortDescription;
		public string LongDescription;
		public string LongDescriptionType;
		public int InstallTime;
		public int DownloadSize;
		public string URLToDownload;
		public string SourceFileName;
		public string MD5SUM;
		public string svcs_to_restart;
		public int Severity;
		public	DateTime  ReleaseDate;
		public string Location;
		public int Status;
		
		public override string getPrimaryKey()
		{
			return PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return TABLE_NAME;
		}

		public override string getViewName()
		{
			return VIEW_NAME;
		}
		public UpdatesData( IDictionary dict ):
			base( dict )
		{
		}
		public UpdatesData( IDataReader rdr ) : base( rdr )
		{
		}
		public UpdatesData( ) : base( )
		{
		}


		/// <summary>
		/// Input must be null or hold only UpdatesDataDesc objects. A null array returns null and
		/// an empty array returns an empty result. A null element throws when its fields are read,
		/// and an element of any other type throws at the cast.
		/// </summary>
		public static UpdatesData[] ConvertToUpdatesData( object[] sData )
		{
			if( sData == null )
			{
				return null;
			}
			// The output has the same length as the input, so index i matches in both; for 3
			// inputs there are 3 new UpdatesData objects.
			UpdatesData[]	updatesArray = new UpdatesData[sData.Length];

			/*
			 * Copy relevant data from UpdatesDataDesc objects into UpdatesData objects.
			 */
			for(int i = 0;i<sData.Length;i++)
			{
				updatesArray[i] = new UpdatesData();
				UpdatesDataDesc	dataInfo = (UpdatesDataDesc)sData[i];
				updatesArray[i].UpdateID = dataInfo.UpdateID;
				updatesArray[i].UpdateName = dataInfo.UpdateName;
				updatesArray[i].UpdateCategory = dataInfo.UpdateCategory;
				updatesArray[i].ProVersion = dataInfo.ProVersion;
				updatesArray[i].Prereq_Update= dataInfo.Prereq_Update;
				updatesArray[i].Prereq_Product = dataInfo.Prereq_Product;
				updatesArray[i].Prereq_ProductVersion = dataInfo.Prereq_ProductVersion;
				updatesArray[i].ShortDescription = dataInfo.ShortDescription;
				updatesArray[i].LongDescription = dataInfo.LongDescription;
				updatesArray[i].LongDescriptionType = dataInfo.LongDescriptionType;
				updatesArray[i].InstallTime = dataInfo.InstallTime;
				updatesArray[i].DownloadSize = dataInfo.DownloadSize;
				updatesArray[i].URLToDownload  = dataInfo.URLToDownload;
				updatesArray[i].SourceFileName = dataInfo.SourceFileName;
				updatesArray[i].MD5SUM = dataInfo.MD5SUM;
				updatesArray[i].svcs_to_restart = dataInfo.svcs_to_restart;
				updatesArray[i].Severity = dataInfo.Severity;
				// ReleaseDate is a DateTime value and is copied, while the string fields point to
				// the same string objects as the source.
				updatesArray[i].ReleaseDate = dataInfo.ReleaseDate;
				updatesArray[i].Location = dataInfo.Location;
				updatesArray[i].Status = dataInfo.Status;
							
			}
			
			return updatesArray;
		}
		

	}// end class


	/// <summary>
	/// Same columns, key and table as UpdatesData; ConvertToUpdatesData expects items of this type
	/// in its object array.
	/// </summary>
	[Serializable()]
	public class UpdatesDataDesc : Data
	{
		/// <summary>
		/// These names match UpdatesData's; changing one set without the other makes the two types
		/// point at different tables.
		/// </summary>
		static public string PRIMARY_KEY = "UpdateID";
	
		static public string TABLE_NAME = "Minonex_WVH_Configuration.dbo.UpdatesDetails";
		
		static public string VIEW_NAME =  "Minonex_WVH_Configuration.dbo.UpdatesDetails";


		public int UpdateID;
		public string UpdateName;
		public int UpdateCategory; 
		public string ProVersion;
		public string Prereq_Update;
		public string Prereq_Product;

		
		public string Prereq_ProductVersion;
		public string ShortDescription;
		public string LongDescription;
		public string LongDescriptionType;
		public int InstallTime;
		public int DownloadSize;
		public string URLToDownload;
		public string SourceFileName;
		public string MD5SUM;
		public string svcs_to_restart;
		public int Severity;
		public	DateTime  ReleaseDate;
		public string Location;
		public int Status;
		public override string getPrimaryKey()
		{
			return PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return TABLE_NAME;
		}

		public override string getViewName()
		{
			return VIEW_NAME;
		}
		public UpdatesDataDesc( IDictionary dict ):
			base( dict )
		{
		}
		public UpdatesDataDesc( IDataReader rdr ) : base( rdr )
		{
		}
		public UpdatesDataDesc( ) : base( )
		{
		}
	}// end class

}// end namespace

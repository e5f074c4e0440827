/*
 * Holds the record of one database optimization run: an id, the source and new file names, the
 * source and new sizes, a date and a status, each behind a plain get/set property. Neither
 * constructor sets anything, so every field keeps its default (null, zero, DateTime.MinValue,
 * Started) until its property is assigned.
 */
using System;

namespace RennoVo
{
	public class DatabaseOptimization
	{
		private string m_Id;
		private string m_FilenameNew;
		private string m_FilenameSource;
		private long m_DatabaseSizeSource;
		private long m_DatabaseSizeTemp;
		private DateTime m_Date;
		private DatabaseOptimizationStatus m_Status;

		public DatabaseOptimization() {}

		public DatabaseOptimization(string _sourceDatabase, OptimizationType _type) {}

		public DateTime Date
		{
			get{return m_Date;}
			set{m_Date = value;}
		}

		public string Id
		{
			get{return m_Id;}
			set{m_Id = value;}
		}

		public string FilenameNew
		{
			get{return m_FilenameNew;}
			set{m_FilenameNew = value;}
		}

		public string FilenameSource
		{
			get{return m_FilenameSource;}
			set{m_FilenameSource = value;}
		}

		public long DatabaseSizeSource
		{
			get{return m_DatabaseSizeSource;}
			set{m_DatabaseSizeSource = value;}
		}

		/// <summary>
		/// Backed by m_DatabaseSizeTemp; there is no separate field for the new size.
		/// </summary>
		public long DatabaseSizeNew
		{
			get{return m_DatabaseSizeTemp;}
			set{m_DatabaseSizeTemp = value;}
		}

		[LocalStorage()]
		public DatabaseOptimizationStatus Status
		{
			get{return m_Status;}
			set{m_Status = value;}
		}
	}

	public enum OptimizationType : uint {Archive = 0, SystemLog = 1}

	public enum DatabaseOptimizationStatus : uint {Started = 0, TempFinished = 1, Finished = 2, Aborted = 3}
}

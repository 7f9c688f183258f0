/*
 * Carries one log entry (message, level, extra data, UTC timestamp and optional caller details)
 * and formats it as a single text line.
 */
using System;

namespace DaldeZo.Library.Logger
{
	public class LogInfo
	{
		public LogInfo()
		{
		}

		public LogInfo(string info, LevelInfo levelInfo, string additionalData) : this(info, levelInfo, additionalData, string.Empty, string.Empty, 0)
		{
		}

		public LogInfo(string info, LevelInfo levelInfo, string additionalData, string memberName, string sourceFilePath, int sourceLineNumber)
		{
			Info = info;
			LevelInfo = levelInfo;
			AdditionalData = additionalData;
			// The timestamp is taken at construction in UTC; the parameterless constructor leaves
			// Date at DateTime.MinValue.
			Date = DateTime.UtcNow;
			MemberName = memberName;
			SourceFilePath = sourceFilePath;
			SourceLineNumber = sourceLineNumber;
		}

		public string Info { get; set; }

		public string AdditionalData { get; set; }

		public LevelInfo LevelInfo { get; set; }

		public DateTime Date { get; set; }

		public string MemberName { get; set; }

		public string SourceFilePath { get; set; }

		public int SourceLineNumber { get; set; }

		public override string ToString()
		{
			// The "s" format gives a sortable date and time without fractional seconds or a zone
			// marker.
			return $"{Date:s} - {LevelInfo} - {SourceFilePath} - {MemberName} : {SourceLineNumber} - {Info} - {AdditionalData}";
		}
	}
}

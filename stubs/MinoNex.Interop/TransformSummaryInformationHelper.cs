/*
 * Part of the stand-in for the maker's managed Windows Installer wrapper (see README): the summary
 * information of a transform file as a patch's applicability check reads it, through libmsi, which
 * opens a transform as a database.
 */
using System.Collections.Generic;

namespace MinoNex.Interop.Msi
{
	public class TransformSummaryInformationHelper
	{
		private string[] revisionNumber;
		private int characterCount;
		private string[] template;

		public TransformSummaryInformationHelper(string transformName)
		{
			using (Database database = Msi.OpenDatabase(transformName, PersistMode.ReadOnly))
			using (SummaryInformation info = database.GetSummaryInformation(0))
			{
				// "{base product code}base version;{new product code}new version;{upgrade code}"
				// gives five parts: each product code with its braces, then its version.
				List<string> parts = new List<string>();
				foreach (string part in ((info.GetProperty(SummaryInfoProperty.PID_REVNUMBER) as string) ?? "").Split(';'))
				{
					int brace = part.IndexOf('}') + 1;
					parts.Add(part.Substring(0, brace > 0 ? brace : part.Length));
					if (brace > 0 && brace < part.Length)
					{
						parts.Add(part.Substring(brace));
					}
				}
				revisionNumber = parts.ToArray();
				object count = info.GetProperty(SummaryInfoProperty.PID_CHARCOUNT);
				characterCount = count is int ? (int)count : 0;
				template = ((info.GetProperty(SummaryInfoProperty.PID_TEMPLATE) as string) ?? "").Split(';');
			}
		}

		public string[] RevisionNumber
		{
			get { return revisionNumber; }
		}

		public int CharacterCount
		{
			get { return characterCount; }
		}

		public string[] Template
		{
			get { return template; }
		}
	}

	[System.Flags]
	public enum TransformValidation
	{
		ValidateLanguage = 0x0001,
		ValidateProduct = 0x0002,
		UpgradeCode = 0x0800,
	}
}

namespace xNet
{
	static class ExtensionString
	{
		public static string FindValue( this string tx, string key, string lastchar)
		{
			// Takes the text after the first key, up to the next lastchar or the end.
			var start = tx.IndexOf(key) + key.Length;
			var end = tx.IndexOf(lastchar, start);
			if(end == -1) end = tx.Length;
			string stx = tx.Substring(start, end -start);
			return stx;
		}
	}
}

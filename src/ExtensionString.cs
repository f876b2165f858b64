namespace xNet
{
	static class ExtensionString
	{
		public static string FindValue( this string tx, string key, string lastchar)
		{
			// Takes the text after the first key, up to the next lastchar or the end; null without the key.
			var start = tx.IndexOf(key);
			if(start == -1) return null;
			start += key.Length;
			var end = tx.IndexOf(lastchar, start);
			if(end == -1) end = tx.Length;
			return tx.Substring(start, end -start);
		}
	}
}

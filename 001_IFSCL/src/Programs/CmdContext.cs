/*
 * Splits a typed command on dots into a head segment and up to four argument segments. For each
 * argument it records whether the text parses as a number, the float value, and that value cast to
 * int. Parse builds and fills an instance in one pass. Callers then read the fields, or use Seg
 * for any segment by index.
 */
namespace IFSCL.Programs
{
	public sealed class CmdContext
	{
		public string cmd;
		public OSTarget os;
		public string[] cmdValues;

		public string cutDebut = "";
		public string cutValeur0 = "";
		public string cutValeur1 = "";
		public string cutValeur2 = "";
		public string cutValeur3 = "";

		public bool cutValeur0_isINT;
		public bool cutValeur1_isINT;
		public bool cutValeur2_isINT;
		public bool cutValeur3_isINT;

		public int cutValeurX0;
		public int cutValeurX1;
		public int cutValeurX2;
		public int cutValeurX3;

		public float cutValeurX0d;
		public float cutValeurX1d;
		public float cutValeurX2d;
		public float cutValeurX3d;

		public int Len
		{
			get { return cmdValues.Length; }
		}

		/// <summary>
		/// Returns the segment at index i, or an empty string when i is out of range, so callers
		/// can probe optional arguments without checking the length first; index 0 is the head.
		/// </summary>
		public string Seg(int i)
		{
			if (cmdValues == null || i < 0 || i >= cmdValues.Length)
				return "";
			return cmdValues[i];
		}

		public static CmdContext Parse(string cmd, OSTarget os)
		{
			CmdContext context = new CmdContext { cmd = cmd, os = os };
			context.cmdValues = cmd.Split('.');
			if (context.cmdValues.Length == 0)
				context.cmdValues = cmd.Split('(');

			int index = 0;
			// Only the first five segments are copied into named fields; later ones stay reachable
			// only through cmdValues and Seg. For "go.3.x", cutDebut is "go", cutValeur0 is "3",
			// cutValeur1 is "x" and the other two stay empty.
			foreach (string segment in context.cmdValues)
			{
				switch (index)
				{
					case 0:
						context.cutDebut = segment;
						break;
					case 1:
						context.cutValeur0 = segment;
						break;
					case 2:
						context.cutValeur1 = segment;
						break;
					case 3:
						context.cutValeur2 = segment;
						break;
					case 4:
						context.cutValeur3 = segment;
						break;
				}
				index++;
			}

			// An empty or non-numeric segment makes TryParse return false and set the float to 0,
			// so the matching int field below also stays 0.
			context.cutValeur0_isINT = float.TryParse(context.cutValeur0, out context.cutValeurX0d);
			context.cutValeur1_isINT = float.TryParse(context.cutValeur1, out context.cutValeurX1d);
			context.cutValeur2_isINT = float.TryParse(context.cutValeur2, out context.cutValeurX2d);
			context.cutValeur3_isINT = float.TryParse(context.cutValeur3, out context.cutValeurX3d);

			if (context.cutValeur0_isINT)
				context.cutValeurX0 = (int)context.cutValeurX0d;
			if (context.cutValeur1_isINT)
				context.cutValeurX1 = (int)context.cutValeurX1d;
			if (context.cutValeur2_isINT)
				context.cutValeurX2 = (int)context.cutValeurX2d;
			if (context.cutValeur3_isINT)
				context.cutValeurX3 = (int)context.cutValeurX3d;

			return context;
		}
	}
}

/*
 * Holds text rows and a character filter for user input. After Load, the text of entry 3001
 * becomes the set of forbidden characters that IsFilterWord checks.
 */
using System.Collections.Generic;

namespace TELRELIN.GameData

{
	public class _STRINGDATA_ :_GAMEDATA_<_STRINGDATA_>
	{
		public _STRINGDATA_()
		{
		}
		public string pString = _GAMEDATA_<_STRINGDATA_>.GetString("text");	//文字

        protected static string FilterWord = string.Empty;

        public static void Load(List<Dictionary<string, string>> Data_list)
        {
            if (Data_list == null)
                return;
            _GAMEDATA_<_STRINGDATA_>.Load(Data_list);
            _STRINGDATA_ stCheckWord = GetData(3001);
            if (stCheckWord != null)
            {
                FilterWord = stCheckWord.pString;
            }
        }

        /// <summary>
        /// Returns true at the first input character that appears in FilterWord or falls between
        /// 0xA000 and 0xEFFF; an empty string returns false, and a null argument throws. Until Load
        /// finds entry 3001, only the range check applies.
        /// </summary>
        public static bool IsFilterWord(string pInput)
        {
            char[] arrInput = new char[pInput.Length];
            char[] arrCheck = new char[FilterWord.Length];

            arrInput = pInput.ToCharArray();
            arrCheck = FilterWord.ToCharArray();

            foreach(var c in arrInput)
            {
                foreach (var check in arrCheck)
                {
                    if (c == check)
                        return true;
                }
                if ((c >= (char)0xA000)&&(c < (char)0XF000))
                {
                    return true;
                }
            }
            return false;
        }
	}
}

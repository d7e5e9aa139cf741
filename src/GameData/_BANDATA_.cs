/*
 * Keeps a static list of banned words and reports whether input contains any of them. Each
 * constructed instance appends its cap value in the constructor, after the field initializers have
 * read it. Load empties the list before running the shared loader, so a reload does not pile up
 * old words.
 */
using System;
using System.Collections.Generic;

namespace TELRELIN.GameData
{
    public class _BANDATA_ : _GAMEDATA_<_BANDATA_>
    {
        public uint uID = GetUInt("id");
        public string pBan = GetString("cap");

        public _BANDATA_()
            : base ()
        {
            BanList.Add(pBan);
        }


        protected static List<string> BanList = new List<string>();
        public static bool IsBanWord(string pInput)
        {
            string cmpWord = string.Empty;
            foreach (string Item in _BANDATA_.BanList)
            {
                cmpWord = Item;
                // This is a substring test, so a banned word found anywhere inside the input is a
                // match.
                if (pInput.IndexOf(cmpWord) >=0){
                    return true;
                }
            }
            return false;
        }
        public static void Load(List<Dictionary<string, string>> Data_list)
        {
            if (Data_list == null) return;
            BanList.Clear();
            _GAMEDATA_<_BANDATA_>.Load(Data_list);
        }

    }
}

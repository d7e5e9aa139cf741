/*
 * Describes one adventurer card row and the helpers that read and write adventurer flag bits. Each
 * public field is filled by a static getter of the base class as a field initializer, so every
 * value is in place before the empty constructor body runs. Team membership lives in a uint flag
 * word where team n occupies bit 0x10 shifted left by n, and IsTeam and SetTeam read and write
 * those bits in a value owned by the caller. GetAttr combines base stats with per-level growth
 * through the _ATTRIBDATA_ operators, and the two sprite helpers map a rank byte to sprite names
 * in pairs.
 */
namespace TELRELIN.GameData

{
	public class _ADVENTURERDATA_ :_GAMEDATA_<_ADVENTURERDATA_>
	{
		public const string pHeadPhotoRoute = "Data/icon1/icon1";
		public const string pTypeRoute = "THSGUIEx/Texture/01_TextureAltas/BattleScreen/BattleScreenUI";
		public const string pTypeName = "OutsideFrame_";



		/// <summary>
		/// FLAG_LOCK is bit 0; bits 1 to 3 have no name here, and the team flags start at bit 4.
		/// </summary>
		public const uint FLAG_LOCK					= 0x00000001;	//锁定
		/// <summary>
		/// Team n uses 0x10 &lt;&lt; n, so FLAG_TEAM_9 is 0x2000; IsTeam and SetTeam depend on this
		/// one-bit-per-team layout.
		/// </summary>
		public const uint FLAG_TEAM_0					= 0x00000010;	//编组0
		public const uint FLAG_TEAM_1					= 0x00000020;	//编组1
		public const uint FLAG_TEAM_2					= 0x00000040;	//编组2
		public const uint FLAG_TEAM_3					= 0x00000080;	//编组3
		public const uint FLAG_TEAM_4					= 0x00000100;	//编组4
		public const uint FLAG_TEAM_5					= 0x00000200;	//编组5
		public const uint FLAG_TEAM_6					= 0x00000400;	//编组6
		public const uint FLAG_TEAM_7					= 0x00000800;	//编组7
		public const uint FLAG_TEAM_8					= 0x00001000;	//编组8
		public const uint FLAG_TEAM_9					= 0x00002000;	//编组9
		public const uint FLAG_EXPLORE					= 0x00004000;	//托付标识
		/// <summary>
		/// FLAG_FILTER masks the low 15 bits, covering FLAG_LOCK, all ten team bits, FLAG_EXPLORE
		/// and the three unnamed bits; FLAG_TUTORIAL at bit 31 lies outside it.
		/// </summary>
		public const uint FLAG_FILTER					= 0x00007FFF;
		public const uint FLAG_TUTORIAL				= 0x80000000;


        /// <summary>
        /// An even number marks a leader, so numbers come in pairs per team: 4 is the leader of
        /// team 2 and 5 is its partner. In C# -1 % 2 is -1, so a negative number never counts as a
        /// leader.
        /// </summary>
        public static bool IsLeader(int nNumber)
        {
            return (nNumber % 2 == 0);
        }

        /// <summary>
        /// Integer division pairs numbers the same way IsLeader does, so 4 and 5 both give team 2.
        /// Division truncates toward zero, so -1 also gives team 0.
        /// </summary>
        public static int GetTeamNumber(int nNumber)
        {
            return nNumber / 2;
        }

        /// <summary>
        /// Tests one team bit of uflag; a team number outside 0 to 9 falls to the default branch
        /// and returns false without throwing. Example: team 3 with uflag 0x90 tests 0x80 and
        /// returns true.
        /// </summary>
        public static bool IsTeam(int nTeamNumber, uint uflag)
        {
            bool bRes = false;

            switch (nTeamNumber)
            {
                case 0:
                    bRes = (uflag & FLAG_TEAM_0) != 0;
                    break;

                case 1:
                    bRes = (uflag & FLAG_TEAM_1) != 0;
                    break;

                case 2:
                    bRes = (uflag & FLAG_TEAM_2) != 0;
                    break;

                case 3:
                    bRes = (uflag & FLAG_TEAM_3) != 0;
                    break;

                case 4:
                    bRes = (uflag & FLAG_TEAM_4) != 0;
                    break;

                case 5:
                    bRes = (uflag & FLAG_TEAM_5) != 0;
                    break;

                case 6:
                    bRes = (uflag & FLAG_TEAM_6) != 0;
                    break;

                case 7:
                    bRes = (uflag & FLAG_TEAM_7) != 0;
                    break;

                case 8:
                    bRes = (uflag & FLAG_TEAM_8) != 0;
                    break;

                case 9:
                    bRes = (uflag & FLAG_TEAM_9) != 0;
                    break;

                default:
                    break;
            }

            return bRes;
        }

        /// <summary>
        /// Sets or clears the bit for one team in the caller's flag word and leaves all other bits
        /// alone; a team number outside 0 to 9 leaves uflag unchanged with no error. Example: team
        /// 1 with bIsTeam false on 0x30 gives 0x10.
        /// </summary>
        public static void SetTeam(int nTeamNumber, bool bIsTeam, ref uint uflag)
        {
            switch (nTeamNumber)
            {
                case 0:
                    if (bIsTeam)
                    {
                        uflag |= FLAG_TEAM_0;
                    }
                    else
                    {
                        // ~FLAG_TEAM_0 keeps every bit except this team's, so clearing a team
                        // never disturbs the lock, explore or tutorial bits.
                        uflag &= ~FLAG_TEAM_0;
                    }
                    break;

                case 1:
                    if (bIsTeam)
                    {
                        uflag |= FLAG_TEAM_1;
                    }
                    else
                    {
                        uflag &= ~FLAG_TEAM_1;
                    }
                    break;

                case 2:
                    if (bIsTeam)
                    {
                        uflag |= FLAG_TEAM_2;
                    }
                    else
                    {
                        uflag &= ~FLAG_TEAM_2;
                    }
                    break;

                case 3:
                    if (bIsTeam)
                    {
                        uflag |= FLAG_TEAM_3;
                    }
                    else
                    {
                        uflag &= ~FLAG_TEAM_3;
                    }
                    break;

                case 4:
                    if (bIsTeam)
                    {
                        uflag |= FLAG_TEAM_4;
                    }
                    else
                    {
                        uflag &= ~FLAG_TEAM_4;
                    }
                    break;

                case 5:
                    if (bIsTeam)
                    {
                        uflag |= FLAG_TEAM_5;
                    }
                    else
                    {
                        uflag &= ~FLAG_TEAM_5;
                    }
                    break;

                case 6:
                    if (bIsTeam)
                    {
                        uflag |= FLAG_TEAM_6;
                    }
                    else
                    {
                        uflag &= ~FLAG_TEAM_6;
                    }
                    break;

                case 7:
                    if (bIsTeam)
                    {
                        uflag |= FLAG_TEAM_7;
                    }
                    else
                    {
                        uflag &= ~FLAG_TEAM_7;
                    }
                    break;

                case 8:
                    if (bIsTeam)
                    {
                        uflag |= FLAG_TEAM_8;
                    }
                    else
                    {
                        uflag &= ~FLAG_TEAM_8;
                    }
                    break;

                case 9:
                    if (bIsTeam)
                    {
                        uflag |= FLAG_TEAM_9;
                    }
                    else
                    {
                        uflag &= ~FLAG_TEAM_9;
                    }
                    break;

                default:
                    break;

            }
        }

		/// <summary>
		/// The body is empty because all data comes from the field initializers below, which C#
		/// runs before the constructor body.
		/// </summary>
		public _ADVENTURERDATA_()
		{
		}
		public string pName = _GAMEDATA_<_ADVENTURERDATA_>.GetString	("name");		//名称
		public string pAtlas = _GAMEDATA_<_ADVENTURERDATA_>.GetString	("atlas");		//图集
		public string pSprite = _GAMEDATA_<_ADVENTURERDATA_>.GetString	("sprite");		//图片
        public float fScale = _GAMEDATA_<_ADVENTURERDATA_>.GetFloat("scale", 1.0f);				//放大比例
		/// <summary>
		/// The raw byte is cast straight to the enum, so a table value with no matching member
		/// still yields that numeric enum value without error.
		/// </summary>
		public _GAMEDATA_.AtkType cType = (_GAMEDATA_.AtkType)_GAMEDATA_<_ADVENTURERDATA_>.GetByte	("atk_type");	//攻击类型
		public _GAMEDATA_.Race cRace = (_GAMEDATA_.Race)_GAMEDATA_<_ADVENTURERDATA_>.GetByte	("race");		//种族
		public uint uNormalAttack = _GAMEDATA_<_ADVENTURERDATA_>.GetUInt	("normal_attack");//平a技能		
		public uint uPeculiarity = _GAMEDATA_<_ADVENTURERDATA_>.GetUInt	("peculiarity");//特异技能
		/// <summary>
		/// Base stats are read as whole numbers, one getter call per stat key that
		/// TryLoadAttribData supplies.
		/// </summary>
		public _ATTRIBDATA_ Attr = _ATTRIBDATA_.TryLoadAttribData((string p) => { return _GAMEDATA_<_ADVENTURERDATA_>.GetLong(p); });					//属性 [max_hp,atk,resume,def,critica,resist];
		/// <summary>
		/// Growth values are read as floats, multiplied by 100 and truncated to long, so 2.5 is
		/// stored as 250; GetAttr divides by 100 to undo the scaling. The truncation drops any
		/// fraction below 0.01, and a float product landing just under a whole number loses one.
		/// </summary>
		public _ATTRIBDATA_ Add = _ATTRIBDATA_.TryLoadAttribData((string p) => { return (long)(_GAMEDATA_<_ADVENTURERDATA_>.GetFloat(p + "_add") * 100f); });						//属性 [max_hp,atk,resume,def,critica,resist] 升级1级所增加的属性；
		public uint uSkill = _GAMEDATA_<_ADVENTURERDATA_>.GetUInt("skill");			//强化技能ID
		public int nCombine = _GAMEDATA_<_ADVENTURERDATA_>.GetInt("combine");
		public int nSell = _GAMEDATA_<_ADVENTURERDATA_>.GetInt("sell");			//价格
		public uint uBook = _GAMEDATA_<_ADVENTURERDATA_>.GetUInt("book");			//对应的冒险书ID
		public string pNarrate = _GAMEDATA_<_ADVENTURERDATA_>.GetString	("narrate");	//背景故事
		public string pExplore = _GAMEDATA_<_ADVENTURERDATA_>.GetString	("explore");	//托付故事
		public string pBackground = _GAMEDATA_<_ADVENTURERDATA_>.GetString("background");	//附加背景

        /// <summary>
        /// 根据冒险者卡的等级和稀有度得到属性值
        /// </summary>
        public _ATTRIBDATA_ GetAttr(int level, byte rank)
        {
            // Base stats are scaled by (90 + 10 * rank) percent, growth (already times 100) is
            // added once per level above 1, and the sum is divided by 100 with integer truncation.
            // Example: attack 50, growth 2.5 stored as 250, level 3, rank 2 gives 50*110 + 250*2 =
            // 6000, and 6000 / 100 = 60. Level 1 adds no growth, and level 0 subtracts one level
            // of it.
            return (Attr * (90 + 10 * rank) + Add * (level - 1)) / 100;
        }

        /// <summary>
        /// 获取冒险者星级的图片
        /// </summary>
        public static string GetStarSpritName(byte cRank)
        {
            // Ranks are grouped in pairs; rank 0 and any rank above 10 keep this initial value and
            // so show the top star sprite.
            string pSpritName = "9_10Star";

            switch (cRank)
            {
                case 1:
                case 2:
                      pSpritName = "1_2Star";
                    break;

                case 3:
                case 4:
                    pSpritName = "3_4Star";
                    break;

                case 5:
                case 6:
                    pSpritName = "5_6Star";
                    break;

                case 7:
                case 8:
                    pSpritName = "7_8Star";
                    break;

                case 9:
                case 10:
                    pSpritName = "9_10Star";
                    break;

                default:
                    break;
            }

            return pSpritName;
        }

        /// <summary>
        /// 获取冒险者框的图片
        /// </summary>
        public static string GetFrameSpriteName(byte cRank)
        {
            // Uses the same pairing as GetStarSpritName; any rank outside 1 to 10 gets the top
            // frame.
            string pSpritName = "Frame_9_10";

            switch (cRank)
            {
                case 1:
                case 2:
                    pSpritName = "Frame_1_2";
                    break;

                case 3:
                case 4:
                    pSpritName = "Frame_3_4";
                    break;

                case 5:
                case 6:
                    pSpritName = "Frame_5_6";
                    break;

                case 7:
                case 8:
                    pSpritName = "Frame_7_8";
                    break;

                case 9:
                case 10:
                    pSpritName = "Frame_9_10";
                    break;

                default:
                    break;
            }

            return pSpritName;

        }
	}
}

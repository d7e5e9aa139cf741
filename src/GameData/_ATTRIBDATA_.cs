/*
 * Holds six long stats and element-wise arithmetic on them, used both to load stat rows and to
 * compute scaled values. TryLoadAttribData builds an instance by calling a lookup supplied by the
 * caller once per stat key, so each data class decides how raw values are read and scaled. Every
 * operator returns a new instance and leaves its operands untouched, which lets results be chained
 * in one expression such as (Attr * k + Add * n) / 100.
 */
namespace TELRELIN.GameData
{
    public class _ATTRIBDATA_ : _GAMEDATA_<uint, _ATTRIBDATA_>
    {
        public _ATTRIBDATA_()
        {
            nMaxHP = 0;
            nATK = 0;
            nResume = 0;
            nDEF = 0;
            nCritical = 0;
            nResist = 0;

        }

        /// <summary>
        /// Takes the stats in field order, which matches the key order used by TryLoadAttribData.
        /// </summary>
        public _ATTRIBDATA_(long max_hp, long atk, long resume, long def, long critical, long resist)
        {
            nMaxHP = max_hp;
            nATK = atk;
            nResume = resume;
            nDEF = def;
            nCritical = critical;
            nResist = resist;
        }

        /// <summary>
        /// Copies the six values into a new instance; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public _ATTRIBDATA_(_ATTRIBDATA_ attr)
        {
            nMaxHP = attr.nMaxHP;
            nATK = attr.nATK;
            nResume = attr.nResume;
            nDEF = attr.nDEF;
            nCritical = attr.nCritical;
            nResist = attr.nResist;
        }

        public delegate long LoadFunc(string p);

        /// <summary>
        /// Calls func six times, once per key, in the order max_hp, attack, resume, defend,
        /// critical, resist; a caller can change the key inside func, as the growth loaders do by
        /// appending _add.
        /// </summary>
        public static _ATTRIBDATA_ TryLoadAttribData(LoadFunc func)
        {
            return new _ATTRIBDATA_
                {
                    nMaxHP = func("max_hp"),
                    nATK = func("attack"),
                    nResume = func("resume"),
                    nDEF = func("defend"),
                    nCritical = func("critical"),
                    nResist = func("resist"),
                };
        }

        public static _ATTRIBDATA_ operator +(_ATTRIBDATA_ attr1, _ATTRIBDATA_ attr2)
        {
            return new _ATTRIBDATA_
                {
                    nMaxHP = attr1.nMaxHP + attr2.nMaxHP,
                    nATK = attr1.nATK + attr2.nATK,
                    nResume = attr1.nResume + attr2.nResume,
                    nDEF = attr1.nDEF + attr2.nDEF,
                    nCritical = attr1.nCritical + attr2.nCritical,
                    nResist = attr1.nResist + attr2.nResist,
                };
        }

        /// <summary>
        /// Multiplies field by field rather than forming a dot product: each stat of the result is
        /// the product of the same stat in both operands.
        /// </summary>
        public static _ATTRIBDATA_ operator *(_ATTRIBDATA_ attr1, _ATTRIBDATA_ attr2)
        {
            return new _ATTRIBDATA_
                      {
                          nMaxHP = attr1.nMaxHP*attr2.nMaxHP,
                          nATK = attr1.nATK*attr2.nATK,
                          nResume = attr1.nResume*attr2.nResume,
                          nDEF = attr1.nDEF*attr2.nDEF,
                          nCritical = attr1.nCritical*attr2.nCritical,
                          nResist = attr1.nResist*attr2.nResist,
                      };
        }

        /// <summary>
        /// Scales every stat by n in long arithmetic; the operand itself is not changed.
        /// </summary>
        public static _ATTRIBDATA_ operator *(_ATTRIBDATA_ attr1, int n)
        {
            return new _ATTRIBDATA_
                      {
                          nMaxHP = attr1.nMaxHP*n,
                          nATK = attr1.nATK*n,
                          nResume = attr1.nResume*n,
                          nDEF = attr1.nDEF*n,
                          nCritical = attr1.nCritical*n,
                          nResist = attr1.nResist*n,
                      };
        }

        /// <summary>
        /// Each stat is divided with integer truncation toward zero, and an n of zero throws
        /// DivideByZeroException.
        /// </summary>
        public static _ATTRIBDATA_ operator /(_ATTRIBDATA_ attr1, int n)
        {
            return new _ATTRIBDATA_
            {
                nMaxHP = attr1.nMaxHP / n,
                nATK = attr1.nATK / n,
                nResume = attr1.nResume / n,
                nDEF = attr1.nDEF / n,
                nCritical = attr1.nCritical / n,
                nResist = attr1.nResist / n,
            };
        }

        public long nMaxHP;
        public long nATK;
        public long nResume;
        public long nDEF;
        public long nCritical;
        public long nResist;
    }
}

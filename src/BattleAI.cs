/*
 * Simulates a seeded, turn-based battle in which eliminating runes on a 3x3 board drives hero
 * attacks against monsters or a PVP team. CreateBattle picks the subclass, and the constructor
 * wires the target selectors and computes rewards. LoadOrder decodes each short order into an
 * elimination, a skill cast, a reborn, the end of limit mode or a main-target change, then
 * installs a coroutine that ExecuteMain steps. Magic objects apply their effect when constructed;
 * lasting ones sit in a battler's m_Magics and answer action, cast, hit and attribute hooks, while
 * peculiarities hook the same events battle-wide. Every outcome reaches callers as records in
 * m_ActionResules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using TELRELIN.GameData;
using TELRELIN.Network.Protocols.GameClient.GameServer;
using TELRELIN.Coroutine;

/// <summary>
/// Holds the board, the battlers, the peculiarities and the result log, and carries the shared
/// battle rules. Subclasses override the four coroutine bodies plus the virtual hooks such as Boss,
/// GetWinnder, CreateDeadResult and CreateRuneResult.
/// </summary>
public class BattleAI : CoroutineManager
{
    public const int TOTAL_ACTION = 4;
    /// <summary>
    /// Sentinel values returned by HeroBattler.GetCooldown. They sit at the bottom of the int
    /// range, so they can never collide with a real remaining cooldown, which Battler.GetCooldown
    /// clamps to zero or more.
    /// </summary>
    public const int CD_SEALED = int.MinValue;
    public const int CD_EXCEED = int.MinValue + 1;

    protected _VESTIGESDATA_ m_VestigesData;
    protected _POINTDATA_ m_PointData;
    protected M2C_CreateBattle m_Protocol;
    /// <summary>
    /// Seeded from the protocol, so a battle replays identically only if every draw happens in the
    /// same order. Target picks, rune refills, bonus links, shields, hit counts and monster skill
    /// picks all consume this one generator, so adding, removing or reordering a draw changes every
    /// later result.
    /// </summary>
    protected TELRELIN.Random m_Random;
    /// <summary>
    /// Non-null while an accepted order still has steps to run. A limit-end order is refused while
    /// it is set, a target change drops it, and ExecuteMain nulls it once the coroutine reports
    /// completion.
    /// </summary>
    protected CoroutineManager.Coroutine m_Coroutine;
    public List<DropResult> m_Drops;
    /// <summary>
    /// Slot index equals each battler's m_nIndex, and entries may be null. GetCurrentMonsterResult
    /// treats the first m_Protocol.heros.Length slots as heroes and the rest as opponents.
    /// </summary>
    protected Battler[] m_Battlers;
    /// <summary>
    /// Heroes share one HP pool. HeroBattler reads HP and MaxHP from these two fields, so damage to
    /// any hero lowers the pool for all of them.
    /// </summary>
    public long m_HerosHP;
    public long m_HerosMaxHP;
    public long m_GainExp;
    public long m_GainMoney;
    /// <summary>
    /// Action counter exposed as Action. Cooldowns and most magic durations are stored as absolute
    /// action numbers and compared against it, so they expire without being counted down.
    /// </summary>
    protected int m_nAction;
    /// <summary>
    /// Index of the battler that heroes hit first with single-enemy ranges. 0 is the no-target
    /// value: CreateDeadResult resets it to 0 when that battler dies, and LoadOrder only collapses
    /// repeated target orders when it is above 0.
    /// </summary>
    protected int m_MainTarget;
    /// <summary>
    /// The one rune-flop effect in force, if any. A newer RuneFlopMagic replaces it and inherits
    /// its pending cells, and ExecuteBuff drops it once OnAction reports it has expired.
    /// </summary>
    protected RuneFlopMagic m_RuneFlopMagic;
    /// <summary>
    /// Above 0 while limit mode runs. A full nine-cell elimination without gray runes sets it to
    /// MAX_LIMIT + 1, and order 0 clears it.
    /// </summary>
    protected int m_Limit;
    /// <summary>
    /// Rounds count from 1. Boss compares the round with the number of entries in the point data's
    /// nRound.
    /// </summary>
    public int m_Round = 1;
    public string m_Log = string.Empty;
    /// <summary>
    /// Lookup table for magic target ranges, indexed directly by the values in _MAGICDATA_.cRange.
    /// Its order must match those values, and a range value of 28 or more has no entry.
    /// </summary>
    protected RangeFunc[] m_RangeFuncs = new RangeFunc[28];
    /// <summary>
    /// Board cells. 0..8 form the visible 3x3 grid with column i % 3 and row i / 3, row 0 at the
    /// bottom; 9..11 are a hidden row above that falls into the grid. 0 marks an empty cell and
    /// 1..6 are the Rune kinds.
    /// </summary>
    protected int[] m_Runes = new int[12];
    /// <summary>
    /// Per-cell damage multiplier in percent, so 100 is neutral. A cell gets 100 + count * 10 as a
    /// bonus after a multi-rune elimination, and its multiplier moves with the rune when the rune
    /// falls.
    /// </summary>
    protected int[] m_Multiply = { 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100 };
    /// <summary>
    /// Accepted orders in the order they were applied. Orders returns a copy, so callers cannot
    /// change this list.
    /// </summary>
    private List<short> m_Orders = new List<short>();
    /// <summary>
    /// Target list from the most recent range selection. Range 1 (RangeFuncSame) returns it
    /// unchanged, so a later rule of a magic hits exactly the battlers an earlier rule picked,
    /// random picks included.
    /// </summary>
    protected List<Battler> m_SameRange = new List<Battler>();
    /// <summary>
    /// Peculiarities in creation order. CreatePeculiarity gives each one the previously created one
    /// as its condition, so earlier entries come before the entries that depend on them.
    /// </summary>
    protected List<BasePecul> m_Peculs = new List<BasePecul>();
    /// <summary>
    /// Outcome log read by callers. EliminateRune, CastMagic and Reborn clear it before adding
    /// their own results, and the GetCurrent*Result snapshot methods clear it after borrowing it.
    /// </summary>
    public List<ActionResult> m_ActionResules = new List<ActionResult>();
    /// <summary>
    /// Rune kinds that must make up a multi-kind elimination exactly. The empty default means any
    /// elimination with more than one kind is refused until SetBonusLink runs.
    /// </summary>
    private uint[] m_BonusLinks = new uint[0];

    /// <summary>
    /// Wires all 28 range selectors, seeds the generator from the protocol and computes the base
    /// rewards. Peculiarities built later can scale these rewards.
    /// </summary>
    protected BattleAI(_VESTIGESDATA_ vestigesData, _POINTDATA_ pointData, M2C_CreateBattle protocol)
    {
        // Each slot must sit at the index its cRange value uses, because ExecuteCast calls
        // m_RangeFuncs[(int)cRange[i]] directly: 0 none, 1 same as before, 2..9 single, all,
        // random and three, 10..21 element filters, 22..27 type filters.
        m_RangeFuncs[0] = new RangeFunc(RangeFuncNone);
        m_RangeFuncs[1] = new RangeFunc(RangeFuncSame);
        m_RangeFuncs[2] = new RangeFunc(RangeFuncOurSingle);
        m_RangeFuncs[3] = new RangeFunc(RangeFuncEnemySingle);
        m_RangeFuncs[4] = new RangeFunc(RangeFuncOurAll);
        m_RangeFuncs[5] = new RangeFunc(RangeFuncEnemyAll);
        m_RangeFuncs[6] = new RangeFunc(RangeFuncOurRandom);
        m_RangeFuncs[7] = new RangeFunc(RangeFuncEnemyRandom);
        m_RangeFuncs[8] = new RangeFunc(RangeFuncOurThree);
        m_RangeFuncs[9] = new RangeFunc(RangeFuncEnemyThree);
        m_RangeFuncs[10] = new RangeFunc(RangeFuncOurElement1);
        m_RangeFuncs[11] = new RangeFunc(RangeFuncEnemyElement1);
        m_RangeFuncs[12] = new RangeFunc(RangeFuncOurElement2);
        m_RangeFuncs[13] = new RangeFunc(RangeFuncEnemyElement2);
        m_RangeFuncs[14] = new RangeFunc(RangeFuncOurElement3);
        m_RangeFuncs[15] = new RangeFunc(RangeFuncEnemyElement3);
        m_RangeFuncs[16] = new RangeFunc(RangeFuncOurElement4);
        m_RangeFuncs[17] = new RangeFunc(RangeFuncEnemyElement4);
        m_RangeFuncs[18] = new RangeFunc(RangeFuncOurElement5);
        m_RangeFuncs[19] = new RangeFunc(RangeFuncEnemyElement5);
        m_RangeFuncs[20] = new RangeFunc(RangeFuncOurElement6);
        m_RangeFuncs[21] = new RangeFunc(RangeFuncEnemyElement6);
        m_RangeFuncs[22] = new RangeFunc(RangeFuncOurType1);
        m_RangeFuncs[23] = new RangeFunc(RangeFuncEnemyType1);
        m_RangeFuncs[24] = new RangeFunc(RangeFuncOurType2);
        m_RangeFuncs[25] = new RangeFunc(RangeFuncEnemyType2);
        m_RangeFuncs[26] = new RangeFunc(RangeFuncOurType3);
        m_RangeFuncs[27] = new RangeFunc(RangeFuncEnemyType3);
        m_VestigesData = vestigesData;
        m_PointData = pointData;
        m_Protocol = protocol;
        // All randomness comes from this seed, so two simulations built from the same protocol and
        // fed the same orders produce the same results.
        m_Random = new TELRELIN.Random(m_Protocol.seed);
        // Multiplies before dividing so the rate, a percentage, keeps precision before truncation.
        // For example nMoney 200 with rate_money 150 gives 200 * 150 / 100 = 300, and nExp 7 with
        // rate_exp 50 gives 350 / 100 = 3.
        m_GainMoney = pointData.nMoney * protocol.rate_money / 100;
        m_GainExp = pointData.nExp * protocol.rate_exp / 100;
        m_Drops = new List<DropResult>();
    }

    public int Action
    {
        get
        {
            return m_nAction;
        }
    }

    /// <summary>
    /// True from the round whose number reaches the count of nRound entries. With three entries,
    /// rounds 1 and 2 are not boss rounds and round 3 is.
    /// </summary>
    public virtual bool Boss
    {
        get
        {
            return m_Round >= m_PointData.nRound.Length;
        }
    }

    /// <summary>
    /// Checks are made in order and the first match wins: the three tutorial protocol types, then
    /// vestiges id 5000 for a PVP battle, and otherwise a normal vestiges battle.
    /// </summary>
    public static BattleAI CreateBattle( _VESTIGESDATA_ vestigesData, _POINTDATA_ pointData, M2C_CreateBattle protocol)
    {
        if (protocol is M2C_CreateTutorialBattle)
        {
            return new TutorialBattle(vestigesData, pointData, protocol);
        }
        if (protocol is M2C_CreateTutorialBattle2)
        {
            return new TutorialBattle2(vestigesData, pointData, protocol);
        }
        if (protocol is M2C_CreateTutorialBattle3)
        {
            return new TutorialBattle3(vestigesData, pointData, protocol);
        }
        if (vestigesData.id == 5000)
        {
            return new PVPBattle(vestigesData, pointData, protocol);
        }
        return new VestigesBattle(vestigesData, pointData, protocol);
    }

    public short[] Orders
    {
        get
        {
            return m_Orders.ToArray();
        }
    }

    /// <summary>
    /// Decodes one order and returns whether it was accepted; only accepted orders are recorded. 0
    /// ends limit mode, a positive value is a bitmask of grid cells to eliminate, values from
    /// -32768 to -28673 are reborn tickets, and any other negative value is ~index: a hero index
    /// casts that hero's skill and a higher index selects the main target.
    /// </summary>
    public bool LoadOrder(short order)
    {
        if (order == 0)
        {
            // With no limit running, a limit-end order is a no-op. It returns true but is not
            // recorded, because it returns before m_Orders.Add.
            if (m_Limit <= 0)
            {
                return true;
            }
            else if (m_Coroutine != null)
            {
                // Limit mode cannot be ended while its coroutine is still stepping.
                return false;
            }
            m_Limit = 0;
        }
        else if (order > 0)
        {
            // Only bits 0..8 map to cells; higher bits are ignored. For example order 7 (binary
            // 111) selects cells 0, 1 and 2, the bottom row, and order 73 (1 + 8 + 64) selects
            // cells 0, 3 and 6, the left column.
            HashSet<int> erase = new HashSet<int>();
            for (int i = 0; i < 9; ++i)
            {
                if ((order & (1 << i)) != 0)
                {
                    erase.Add(i);
                }
            }
            if (!EliminateRune(erase))
            {
                return false;
            }
        }
        else if (order >= -32768 && order <= -28673)
        {
            if (!Reborn(order))
            {
                return false;
            }
        }
        else if (~order < m_Protocol.heros.Length)
        {
            if (!CastMagic(~order))
            {
                return false;
            }
        }
        else if (~order >= m_Protocol.heros.Length)
        {
            // When the last recorded order selected the current main target, it is removed so that
            // consecutive target changes leave only the newest in the record.
            if (m_MainTarget > 0 && m_Orders.Count > 0 && ~m_Orders[m_Orders.Count - 1] == m_MainTarget)
            {
                m_Orders.RemoveAt(m_Orders.Count - 1);
            }
            m_MainTarget = ~order;
            // Dropping the running coroutine means ExecuteMain returns false until another order
            // installs a new one.
            m_Coroutine = null;
        }
        else
        {
            return false;
        }
        m_Orders.Add(order);
        return true;
    }

    /// <summary>
    /// Replays a recorded order list from scratch: each accepted order's coroutine is run to
    /// completion with ExecuteMain before the next order is read. The i++ sits inside the loop
    /// condition, so the loop stops at the first rejected order and the remaining orders are never
    /// applied.
    /// </summary>
    public virtual void LoadOrder(short[] orders)
    {
        m_Orders.Clear();
        for (int i = 0; i < orders.Length && this.LoadOrder(orders[i++]); )
        {
            while (this.ExecuteMain())
            {
            }
        }
    }

    public int MainTarget
    {
        get
        {
            return m_MainTarget;
        }
    }

    /// <summary>
    /// Returns an empty list and also clears m_SameRange, so a later rule using range 1 also gets
    /// no targets.
    /// </summary>
    protected List<Battler> RangeFuncNone(Battler attacker)
    {
        return m_SameRange = new List<Battler>();
    }

    /// <summary>
    /// Repeats the previous rule's targets without drawing from the generator again.
    /// </summary>
    protected List<Battler> RangeFuncSame(Battler attacker)
    {
        return m_SameRange;
    }

    /// <summary>
    /// Targets only the attacker itself.
    /// </summary>
    protected List<Battler> RangeFuncOurSingle(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        range.Add(attacker);
        return m_SameRange = range;
    }

    /// <summary>
    /// Returns at most one living enemy. Heroes scan from m_MainTarget and wrap around: with six
    /// slots and main target 4 they try 4, 5, 0, 1, 2, 3. Other attackers scan from slot 0. Allies,
    /// empty slots and dead battlers are skipped, and the list is empty when no enemy is alive.
    /// </summary>
    protected List<Battler> RangeFuncEnemySingle(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        for (int i = 0; i < m_Battlers.Length; ++i)
        {
            Battler defender = (attacker is HeroBattler) ? m_Battlers[(i + m_MainTarget) % m_Battlers.Length] : m_Battlers[i];
            if (defender == null || defender.HP <= 0 || !this.IsEnemy(attacker, defender))
            {
                continue;
            }
            range.Add(defender);
            return m_SameRange = range;
        }
        return m_SameRange = range;
    }

    /// <summary>
    /// Living allies of the attacker, the attacker included. IsEnemy decides the sides.
    /// </summary>
    protected List<Battler> RangeFuncOurAll(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncEnemyAll(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || !this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    /// <summary>
    /// One random living ally. The generator is drawn from only when at least two candidates exist,
    /// which affects the draw sequence.
    /// </summary>
    protected List<Battler> RangeFuncOurRandom(Battler attacker)
    {
        List<Battler> range = RangeFuncOurAll(attacker);
        if (range.Count <= 1)
        {
            return m_SameRange = range;
        }
        range[0] = range[TELRELIN.Utility.GetRandomInt(m_Random, range.Count)];
        range.RemoveRange(1, range.Count - 1);
        return m_SameRange = range;
    }

    /// <summary>
    /// One random living enemy, chosen the same way as RangeFuncOurRandom.
    /// </summary>
    protected List<Battler> RangeFuncEnemyRandom(Battler attacker)
    {
        List<Battler> range = RangeFuncEnemyAll(attacker);
        if (range.Count <= 1)
        {
            return m_SameRange = range;
        }
        range[0] = range[TELRELIN.Utility.GetRandomInt(m_Random, range.Count)];
        range.RemoveRange(1, range.Count - 1);
        return m_SameRange = range;
    }

    /// <summary>
    /// Up to three distinct living allies. With three or fewer, all are returned without a draw.
    /// Otherwise each of the first three positions is swapped with a random position anywhere in
    /// the list and the first three are kept; swapping keeps the list a permutation, so no battler
    /// appears twice.
    /// </summary>
    protected List<Battler> RangeFuncOurThree(Battler attacker)
    {
        List<Battler> range = RangeFuncOurAll(attacker);
        if (range.Count <= 3)
        {
            return m_SameRange = range;
        }
        for (int i = 0; i < 3; ++i)
        {
            int x = TELRELIN.Utility.GetRandomInt(m_Random, range.Count);
            Battler tries = range[x];
            range[x] = range[i];
            range[i] = tries;
        }
        range.RemoveRange(3, range.Count - 3);
        return m_SameRange = range;
    }

    /// <summary>
    /// The enemy counterpart of RangeFuncOurThree, with the same draw and swap steps.
    /// </summary>
    protected List<Battler> RangeFuncEnemyThree(Battler attacker)
    {
        List<Battler> range = RangeFuncEnemyAll(attacker);
        if (range.Count <= 3)
        {
            return m_SameRange = range;
        }
        for (int i = 0; i < 3; ++i)
        {
            int x = TELRELIN.Utility.GetRandomInt(m_Random, range.Count);
            Battler tries = range[x];
            range[x] = range[i];
            range[i] = tries;
        }
        range.RemoveRange(3, range.Count - 3);
        return m_SameRange = range;
    }

    /// <summary>
    /// Ranges 10..21 come in our/enemy pairs for m_Element values 1 to 6; each keeps living
    /// battlers of that element on the chosen side. The result can be empty.
    /// </summary>
    protected List<Battler> RangeFuncOurElement1(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 1 || this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncEnemyElement1(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 1 || !this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncOurElement2(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 2 || this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncEnemyElement2(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 2 || !this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncOurElement3(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 3 || this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncEnemyElement3(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 3 || !this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncOurElement4(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 4 || this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncEnemyElement4(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 4 || !this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncOurElement5(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 5 || this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncEnemyElement5(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 5 || !this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncOurElement6(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 6 || this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncEnemyElement6(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Element != 6 || !this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    /// <summary>
    /// Ranges 22..27 come in our/enemy pairs for m_Type values 1 to 3, filtered the same way as the
    /// element ranges.
    /// </summary>
    protected List<Battler> RangeFuncOurType1(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Type != 1 || this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncEnemyType1(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Type != 1 || !this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncOurType2(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Type != 2 || this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncEnemyType2(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Type != 2 || !this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncOurType3(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Type != 3 || this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    protected List<Battler> RangeFuncEnemyType3(Battler attacker)
    {
        List<Battler> range = new List<Battler>();
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0 || i.m_Type != 3 || !this.IsEnemy(attacker, i))
            {
                continue;
            }
            range.Add(i);
        }
        return m_SameRange = range;
    }

    /// <summary>
    /// Two battlers are allies only when both are heroes, both monsters or both PVP battlers. Any
    /// mixed pair counts as enemies, so heroes and PVP battlers oppose each other.
    /// </summary>
    protected bool IsEnemy(Battler a, Battler b)
    {
        if (a is HeroBattler && b is HeroBattler)
        {
            return false;
        }
        if (a is MonsterBattler && b is MonsterBattler)
        {
            return false;
        }
        if (a is PVPBattler && b is PVPBattler)
        {
            return false;
        }
        return true;
    }

    public bool IsRuneFlop()
    {
        return m_RuneFlopMagic != null;
    }

    /// <summary>
    /// Rune kinds 1..6 (Rune.NUM is 6) that the active rune-flop marks as targets. The list is
    /// empty when no flop is active.
    /// </summary>
    public List<int> GetTargetRune()
    {
        List<int> targetList = new List<int>();
        if (IsRuneFlop())
        {
            for (int i = 1; i < (int)(Rune.NUM + 1); ++i)
            {
                if (m_RuneFlopMagic.IsTarget(i))
                {
                    targetList.Add(i);
                }
            }
        }
        return targetList;
    }

    /// <summary>
    /// Destination kinds of the active rune-flop, or a new empty list when its list is null. The
    /// flop object itself is read without a null check.
    /// </summary>
    public List<int> GetDestRune()
    {
        return m_RuneFlopMagic.m_DestRunes != null ? m_RuneFlopMagic.m_DestRunes : new List<int> { };
    }

    /// <summary>
    /// Builds one peculiarity per entry of cRule. Faction 2 gets the PVP variants, which react to
    /// PVPBattler instead of HeroBattler; for faction 2, CondEliminate, Change and Gain produce
    /// nothing. Each created object gets the one created before it as its condition, so a
    /// peculiarity applies only when every earlier one in the chain holds.
    /// </summary>
    protected void CreatePeculiarity(_PECULIARITYDATA_ peculdata, byte faction)
    {
        if (peculdata == null)
        {
            return;
        }
        BasePecul condition = null;
        for (int i = 0; i < peculdata.cRule.Length; ++i)
        {
            BasePecul pecul = null;
            if (faction == 2)
            {
                switch (peculdata.cRule[i])
                {
                case _PECULIARITYDATA_.Rule.AttrRate:
                    {
                        pecul = new PVPAttrRatePecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.CondHP:
                    {
                        pecul = new PVPCondHPPecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.Reduce:
                    {
                        pecul = new PVPReducePecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.AvoidDead:
                    {
                        pecul = new PVPAvoidDeadPecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.CondEliminate:
                    {
                    }
                    break;
                case _PECULIARITYDATA_.Rule.Change:
                    {
                    }
                    break;
                case _PECULIARITYDATA_.Rule.Resume:
                    {
                        pecul = new PVPResumePecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.Gain:
                    {
                    }
                    break;
                case _PECULIARITYDATA_.Rule.CondHeroElement:
                    {
                        pecul = new PVPCondHeroElementPecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.CondHeroType:
                    {
                        pecul = new PVPCondHeroTypePecul(this, peculdata, i, condition);
                    }
                    break;
                }
            }
            else
            {
                switch (peculdata.cRule[i])
                {
                case _PECULIARITYDATA_.Rule.AttrRate:
                    {
                        pecul = new AttrRatePecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.CondHP:
                    {
                        pecul = new CondHPPecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.Reduce:
                    {
                        pecul = new ReducePecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.AvoidDead:
                    {
                        pecul = new AvoidDeadPecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.CondEliminate:
                    {
                        pecul = new CondEliminatePecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.Change:
                    {
                        pecul = new ChangePecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.Resume:
                    {
                        pecul = new ResumePecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.Gain:
                    {
                        pecul = new GainPecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.CondHeroElement:
                    {
                        pecul = new CondHeroElementPecul(this, peculdata, i, condition);
                    }
                    break;
                case _PECULIARITYDATA_.Rule.CondHeroType:
                    {
                        pecul = new CondHeroTypePecul(this, peculdata, i, condition);
                    }
                    break;
                }
            }
            // Rules that produced no object are skipped without breaking the chain: the next
            // object's condition stays the last one that was created.
            if (pecul != null)
            {
                m_Peculs.Add(pecul);
                condition = pecul;
            }
        }
    }

    /// <summary>
    /// Records targets by slot index so the record does not hold references to the battlers. The
    /// caller passes the magic group as effect.
    /// </summary>
    protected void CreateAttackResult(Battler attacker, _MAGICDATA_ magicdata, uint effect, List<Battler> defenders)
    {
        AttackResult result = new AttackResult();
        result.owner = attacker.m_nIndex;
        result.name = attacker.Name;
        result.magicdata = magicdata;
        result.effect = effect;
        result.defenders = new List<int>(defenders.Count);
        foreach (Battler defender in defenders)
        {
            result.defenders.Add(defender.m_nIndex);
        }
        m_ActionResules.Add(result);
    }

    protected void CreateMissResult(Battler defender)
    {
        MissResult result = new MissResult();
        result.owner = defender.m_nIndex;
        result.name = defender.Name;
        m_ActionResules.Add(result);
    }

    /// <summary>
    /// rate is clamped to zero or more because monster and PVP HP has no lower clamp and can go
    /// negative. delta is whatever the caller passes, which for reborn and avoid-dead is not the
    /// actual HP change.
    /// </summary>
    protected void CreateHPResult(Battler defender, long delta, bool critical, float rate, int hit)
    {
        HPResult result = new HPResult();
        result.owner = defender.m_nIndex;
        result.name = defender.Name;
        result.delta = delta;
        result.critical = critical;
        result.rate = Math.Max(rate, 0);
        result.hit = hit;
        m_ActionResules.Add(result);
    }

    protected void CreateHurtResult(Battler defender)
    {
        HurtResult result = new HurtResult();
        result.owner = defender.m_nIndex;
        result.name = defender.Name;
        m_ActionResules.Add(result);
    }

    /// <summary>
    /// Besides the death record, resolves drops, releases the main target and strips the dead
    /// battler's magics. Subclasses may extend it.
    /// </summary>
    protected virtual void CreateDeadResult(Battler defender)
    {
        DeadResult result = new DeadResult();
        result.owner = defender.m_nIndex;
        result.name = defender.Name;
        m_ActionResules.Add(result);
        MonsterBattler monster = defender as MonsterBattler;
        if (monster != null)
        {
            if (monster.m_DropHero != null || monster.m_DropItem != null)
            {
                DropResult drop = new DropResult();
                drop.owner = monster.m_nIndex;
                drop.name = monster.Name;
                drop.itemdata = monster.m_DropItem;
                drop.herodata = monster.m_DropHero;
                drop.rank = monster.m_MonsterData.cDropRank;
                m_ActionResules.Add(drop);
                m_Drops.Add(drop);
                // Without ComplexDraw, the first drop empties every monster's drop fields, so
                // monsters that die later in this battle yield nothing from what they held.
                if (!m_PointData.ComplexDraw)
                {
                    foreach (Battler i in m_Battlers)
                    {
                        if (i is MonsterBattler)
                        {
                            (i as MonsterBattler).m_DropHero = null;
                            (i as MonsterBattler).m_DropItem = null;
                        }
                    }
                }
            }
        }
        // Lets RangeFuncEnemySingle fall back to scanning from slot 0 instead of aiming at a dead
        // battler.
        if (m_MainTarget != 0 && defender.m_nIndex == m_MainTarget)
        {
            m_MainTarget = 0;
        }
        // Buffs end with death; the stale flag makes the next attribute read recompute without
        // them.
        if (defender.m_Magics.Count > 0)
        {
            defender.m_Magics.Clear();
            defender.m_bNeedCalc = true;
        }
    }
    protected void CreateRebornResult(Battler defender)
    {
        RebornResult result = new RebornResult();
        result.owner = defender.m_nIndex;
        result.name = defender.Name;
        m_ActionResules.Add(result);
    }
        
    /// <summary>
    /// Calls CalcAttr first so every magic's OnCalc refreshes its Delta and the seal flags before
    /// they are read. For attack and defence buffs it keeps the longest positive and longest
    /// negative Round(). Round() is an absolute expiry action for most magics and the holder's
    /// m_Cooldown for AttackUpTimeMagic.
    /// </summary>
    protected void CreateBuffResult(Battler defender)
    {
        _ATTRIBDATA_ attr = defender.CalcAttr();
        BuffResult result = new BuffResult();
        result.owner = defender.m_nIndex;
        result.name = defender.Name;
        result.magicdatas = new List<_MAGICDATA_>(defender.m_Magics.Count);
        result.PosAtkRound = 0;
        result.NegAtkRound = 0;
        result.PosDefRound = 0;
        result.NegDefRound = 0;
        foreach (BaseMagic pMagic in defender.m_Magics)
        {
            result.magicdatas.Add(pMagic.m_MagicData);
            if (pMagic is AttackUpMagic)
            {
                if ((pMagic as AttackUpMagic).Delta > 0 && pMagic.Round() > result.PosAtkRound)
                {
                    result.PosAtkRound = pMagic.Round();
                }
                else if ((pMagic as AttackUpMagic).Delta < 0 && pMagic.Round() > result.NegAtkRound)
                {
                    result.NegAtkRound = pMagic.Round();
                }
            }
            if (pMagic is AttackUpTimeMagic)
            {
                if ((pMagic as AttackUpTimeMagic).Delta > 0 && pMagic.Round() > result.PosAtkRound)
                {
                    result.PosAtkRound = pMagic.Round();
                }
                else if ((pMagic as AttackUpTimeMagic).Delta < 0 && pMagic.Round() > result.NegAtkRound)
                {
                    result.NegAtkRound = pMagic.Round();
                }
            }
            if (pMagic is DefendUpMagic)
            {
                if ((pMagic as DefendUpMagic).Delta > 0 && pMagic.Round() > result.PosDefRound)
                {
                    result.PosDefRound = pMagic.Round();
                }
                else if ((pMagic as DefendUpMagic).Delta < 0 && pMagic.Round() > result.NegDefRound)
                {
                    result.NegDefRound = pMagic.Round();
                }
            }
            if (pMagic is SealMagic)
            {
                result.Seal = true;
            }
            else if (pMagic is ReduceMagic)
            {
                result.Reduce = true;
            }
            else if (pMagic is ResistUpMagic)
            {
                result.ResistUp = true;
            }
        }
        // attr is CalcAttr's return value, the net buff delta rather than the full stat. For
        // example base ATK 400 with a +80 buff and a -30 debuff reports Atk 50. The long value is
        // truncated to int.
        result.Atk = (int)attr.nATK;
        result.Def = (int)attr.nDEF;
        m_ActionResules.Add(result);
    }

    /// <summary>
    /// Refills every empty cell, the hidden row included, with a kind drawn from nRuneProb plus
    /// one, making kinds 1-based. Each refilled cell is passed to the flop so it can queue matching
    /// cells. Then bonus multipliers are placed, target cells are reset to 100, and copies of both
    /// arrays are recorded so later board changes do not alter the record.
    /// </summary>
    protected virtual void CreateRuneResult(List<int> targets, SortedList<int, int> eliminateTypes)
    {
        for (int i = 0; i < m_Runes.Length; ++i)
        {
            if (m_Runes[i] != 0)
            {
                continue;
            }
            m_Runes[i] = TELRELIN.Utility.CumulativeDistribution(m_Random, m_PointData.nRuneProb) + 1;
            if (m_RuneFlopMagic != null)
            {
                m_RuneFlopMagic.OnFlop(i);
            }
        }
        // SortedList iterates kinds in ascending order, which fixes the order of the random draws.
        // A kind eliminated at least twice puts 100 + count * 10 on one random visible cell now
        // holding that kind: three eliminated kind-1 runes give one kind-1 cell 130. If no cell of
        // that kind remains, nothing is placed.
        if (eliminateTypes != null)
        {
            List<int> ints = new List<int>();
            foreach (KeyValuePair<int, int> kv in eliminateTypes)
            {
                if (kv.Value < 2)
                {
                    continue;
                }
                ints.Clear();
                for (int i = 0; i < 9; ++i)
                {
                    if (m_Runes[i] == kv.Key)
                    {
                        ints.Add(i);
                    }
                }
                if (ints.Count > 0)
                {
                    m_Multiply[ints[TELRELIN.Utility.GetRandomInt(m_Random, ints.Count)]] = 100 + kv.Value * 10;
                }
            }
        }
        // Cells rewritten by change or flop effects lose any bonus they had.
        if (targets != null)
        {
            foreach (int i in targets)
            {
                m_Multiply[i] = 100;
            }
        }
        RuneResult result = new RuneResult();
        result.runes = new List<int>(m_Runes).ToArray();
        result.targets = targets == null ? null : new List<int>(targets);
        result.multiply = new List<int>(m_Multiply).ToArray();
        m_ActionResules.Add(result);
    }

    protected void CreateLimitResult()
    {
        LimitResult result = new LimitResult();
        result.limit = m_Limit;
        m_ActionResules.Add(result);
    }

    protected void CreateShieldResult(Battler defender, List<int> shields)
    {
        ShieldResult result = new ShieldResult();
        result.owner = defender.m_nIndex;
        result.name = defender.Name;
        result.shields = shields.ToArray();
        m_ActionResules.Add(result);
    }

    protected void CreatePuzzleResult(Battler attacker, _MAGICDATA_ magicdata)
    {
        PuzzleResult result = new PuzzleResult();
        result.owner = attacker.m_nIndex;
        result.magicdata = magicdata;
        m_ActionResules.Add(result);
    }

    /// <summary>
    /// Any living hero together with any living non-hero gives DEUCE, meaning the battle is
    /// undecided. PVP battlers count on the monster side. With no living hero the result is
    /// MONSTER, even when no monster lives either.
    /// </summary>
    public virtual Winner GetWinnder()
    {
        bool heros = false;
        bool monsters = false;
        foreach (Battler i in m_Battlers)
        {
            if (i == null || i.HP <= 0)
            {
                continue;
            }
            else if (i is HeroBattler)
            {
                heros = true;
            }
            else
            {
                monsters = true;
            }
        }
        if (!heros)
        {
            return Winner.MONSTER;
        }
        else if (!monsters)
        {
            return Winner.HERO;
        }
        return Winner.DEUCE;
    }

    protected int MAX_LIMIT
    {
        get
        {
            return _PRICEDATA_.GetBattleMaxLimit();
        }
    }

    /// <summary>
    /// Applies a grid elimination and queues its coroutine, returning false for an empty set, an
    /// index outside 0..8, or a kind mix that breaks the bonus-link rule. Before the board changes,
    /// only the result log has been touched. Afterwards the flop and peculiarities are notified,
    /// gravity and refills run, and each hero gets its attack, multiplier and puzzle skill for the
    /// coming coroutine.
    /// </summary>
    protected bool EliminateRune(HashSet<int> eliminate)
    {
        m_ActionResules.Clear();

        if (eliminate.Count <= 0)
        {
            return false;
        }
        SortedList<int, int> eliminateTypes = new SortedList<int, int>();
        // Per-kind multiplier product, indexed by rune kind 1..6. Each eliminated cell scales its
        // kind's value by the cell multiplier: kind-1 cells at 130 and 120 give 100 * 130 / 100 =
        // 130, then 130 * 120 / 100 = 156.
        long[] multiply = { 100, 100, 100, 100, 100, 100, 100};
        foreach (int i in eliminate)
        {
            if (i < 0 || i >= 9)
            {
                return false;
            }
            // COLOR runes are removed with the rest but add neither a kind count nor a multiplier,
            // so an elimination of only COLOR cells leaves eliminateTypes empty.
            if (m_Runes[i] == (int)Rune.COLOR)
            {
                continue;
            }
            if (eliminateTypes.ContainsKey(m_Runes[i]))
            {
                ++eliminateTypes[m_Runes[i]];
            }
            else
            {
                eliminateTypes.Add(m_Runes[i], 1);
            }
            multiply[m_Runes[i]] = multiply[m_Runes[i]] * m_Multiply[i] / 100;
        }
        // A mix of kinds is accepted only when it equals the bonus-link set. The loop counts how
        // many leading links are present, and that count must equal the number of kinds. With
        // links [1, 3]: kinds {1, 3} give 2 = 2 and pass, {1, 2} stop at 1 and fail, {1, 3, 4}
        // give 2 ≠ 3 and fail. With no links, the count is 0 and any mix fails.
        if (eliminateTypes.Count > 1)
        {
            int i = 0;
            for (; i < GetBonusLink().Length; ++i)
            {
                if (!eliminateTypes.ContainsKey((int)GetBonusLink()[i]))
                {
                    break;
                }
            }
            if (i != eliminateTypes.Count)
            {
                return false;
            }
        }
        // Must run before gravity, because the flop reads the hidden-row rune above each affected
        // column to work out where it will land.
        if (m_RuneFlopMagic != null)
        {
            m_RuneFlopMagic.OnEliminate(eliminate);
        }
        // Gravity in one ascending pass. Lower cells settle first, so each cell falls by 9, 6 or 3
        // onto the lowest empty cell below it. Column 0 with cells 0, 3, 6, 9 holding A, B, C, D:
        // eliminating 0 and 3 moves C to 0 and then D to 3, leaving 6 and 9 empty for the refill.
        for (int i = 0; i < m_Runes.Length; ++i)
        {
            if (eliminate.Contains(i))
            {
                m_Runes[i] = 0;
                m_Multiply[i] = 100;
            }
            else if (i >= 9 && m_Runes[i - 3] == 0 && m_Runes[i - 6] == 0 && m_Runes[i - 9] == 0)
            {
                m_Runes[i - 9] = m_Runes[i];
                m_Runes[i] = 0;
                m_Multiply[i - 9] = m_Multiply[i];
                m_Multiply[i] = 100;
            }
            else if (i >= 6 && m_Runes[i - 3] == 0 && m_Runes[i - 6] == 0)
            {
                m_Runes[i - 6] = m_Runes[i];
                m_Runes[i] = 0;
                m_Multiply[i - 6] = m_Multiply[i];
                m_Multiply[i] = 100;
            }
            else if (i >= 3 && m_Runes[i - 3] == 0)
            {
                m_Runes[i - 3] = m_Runes[i];
                m_Runes[i] = 0;
                m_Multiply[i - 3] = m_Multiply[i];
                m_Multiply[i] = 100;
            }
        }
        // Refill and bonus placement come after gravity so only the emptied top cells are redrawn.
        CreateRuneResult(null, eliminateTypes);
        foreach (BasePecul i in m_Peculs)
        {
            i.OnEliminate(eliminate);
        }
        foreach (Battler i in m_Battlers)
        {
            HeroBattler hero = i as HeroBattler;
            if (hero == null)
            {
                continue;
            }
            // Chooses the hero's magic group. If the hero's m_Type is among the eliminated kinds,
            // it uses its normal attack. If the only kind is HEAL, it uses group 1. If only COLOR
            // runes were removed, it uses its normal attack. Otherwise it does not attack. m_Type
            // is used here as the rune kind the hero answers to.
            uint normal;
            if (eliminateTypes.ContainsKey(hero.m_Type))
            {
                normal = hero.m_Hero.HeroData.uNormalAttack;
            }
            else if (eliminateTypes.Count == 1 && eliminateTypes.ContainsKey((int)Rune.HEAL))
            {
                normal = 1;
            }
            else if (eliminateTypes.Count == 0 && eliminate.Count > 0)
            {
                normal = hero.m_Hero.HeroData.uNormalAttack;
            }
            else
            {
                normal = 0;
            }
            if (normal != 0)
            {
                // The level is the number of cells removed, or that number plus 9 for a COLOR-only
                // elimination: three kind cells give level 3, and two COLOR cells give level 11.
                hero.m_MagicData = _MAGICDATA_.GetMagicGroupLevel(normal, eliminateTypes.Count == 0 && eliminate.Count > 0 ? (byte)(eliminate.Count + 9) : (byte)eliminate.Count);
            }
            else
            {
                hero.m_MagicData = null;
            }
            // A healing attack takes the HEAL product; otherwise the product for the hero's own
            // kind applies, which stays 100 when that kind was not eliminated.
            if (normal == 1)
            {
                hero.m_Multiply = multiply[(int)Rune.HEAL];
            }
            else
            {
                hero.m_Multiply = multiply[hero.m_Type];
            }

            // The puzzle skill fires only for the exact cell pattern in nPuzzle. There must be a
            // single kind (or COLOR only), that kind must be the hero's, the cell count must equal
            // the pattern length, and every pattern cell must be in the set.
            uint puzzle_id = hero.m_Hero.puzzle_skill;
            if (eliminateTypes.Count > 1)
            {
                puzzle_id = 0;
            }
            else if (eliminateTypes.Count > 0 && !eliminateTypes.ContainsKey(hero.m_Type))
            {
                puzzle_id = 0;
            }
            else if (hero.m_Hero.HeroData.nPuzzle.Length != eliminate.Count)
            {
                puzzle_id = 0;
            }
            if (puzzle_id != 0)
            {
                foreach (int index in hero.m_Hero.HeroData.nPuzzle)
                {
                    if (!eliminate.Contains(index))
                    {
                        puzzle_id = 0;
                    }
                }
            }
            if (puzzle_id != 0)
            {
                hero.m_PuzzleMagicData = _GAMEDATA_<uint, _MAGICDATA_>.GetData(puzzle_id);
            }
            else
            {
                hero.m_PuzzleMagicData = null;
            }
        }
        // Limit mode starts only from outside limit mode, after all nine grid cells are eliminated
        // with no GRAY among them. It starts at MAX_LIMIT + 1.
        if (m_Limit <= 0 && eliminate.Count >= 9 && !eliminateTypes.ContainsKey((int)Rune.GRAY))
        {
            m_Limit = MAX_LIMIT + 1;
        }
        if (m_Limit > 0)
        {
            m_Coroutine = new CoroutineManager.Coroutine(EliminateRuneLimit());
        }
        else
        {
            m_Coroutine = new CoroutineManager.Coroutine(EliminateRune());
        }
        return true;
    }

    /// <summary>
    /// Casts a hero's skill immediately: its effects land in m_ActionResules before the coroutine
    /// steps. Refused for a non-hero slot, an unfinished cooldown, a seal, ten or more casts, or a
    /// hero without a skill. The new cooldown is absolute: at Action 12 with nCD 5 the hero can
    /// cast again from Action 17.
    /// </summary>
    protected bool CastMagic(int i)
    {
        if (i >= m_Battlers.Length)//可能越界
        {
            return false;
        }
        HeroBattler hero = m_Battlers[i] as HeroBattler;
        if (hero == null || Action < hero.m_Cooldown || !hero.m_EnableCast || hero.m_CastCount >= HeroBattler.MAX_CAST_COUNT || hero.m_Hero.MagicData == null)
        {
            return false;
        }
        m_Coroutine = new CoroutineManager.Coroutine(CastMagic());
        hero.m_Cooldown = Action + hero.m_Hero.MagicData.nCD;
        hero.m_CastCount++;
        // The skill ignores any multiplier left over from the last elimination.
        hero.m_Multiply = 100;
        m_ActionResules.Clear();
        this.ExecuteCast(hero, hero.m_Hero.MagicData);
        return true;
    }

    /// <summary>
    /// Tickets sit at the odd indices of reborn_ticket, and the scan steps by two starting at 1. A
    /// matched entry is zeroed; 0 is not a reborn order value, so the same ticket cannot be used
    /// again. Then every hero is healed, stripped of magics and has its attributes recalculated.
    /// </summary>
    protected bool Reborn(short ticket)
    {
        int i = 1;
        for (; i < m_Protocol.reborn_ticket.Length; i += 2)
        {
            if (m_Protocol.reborn_ticket[i] == ticket)
            {
                break;
            }
        }
        if (i >= m_Protocol.reborn_ticket.Length)
        {
            return false;
        }
        m_Protocol.reborn_ticket[i] = 0;
        m_Coroutine = new CoroutineManager.Coroutine(Reborn());
        m_ActionResules.Clear();
        // Peculiarities are told of a full pool before the heal so HP-based conditions re-evaluate
        // at maximum.
        foreach (BasePecul i2 in m_Peculs)
        {
            i2.OnReborn(m_HerosMaxHP);
        }
        i = 0;
        for (; i < m_Battlers.Length; ++i)
        {
            HeroBattler hero = m_Battlers[i] as HeroBattler;
            if (hero == null)
            {
                continue;
            }
            // The pool is shared and capped at its maximum, so one hero's AddHP fills it for all;
            // the record still reports 99999 for each hero.
            hero.AddHP(99999);
            CreateHPResult(hero, 99999, false, 1.0f, 0);
            hero.m_Magics.Clear();
            hero.CalcAttr();
            CreateBuffResult(hero);
        }
        return true;
    }

    /// <summary>
    /// Remaining cooldown per slot, with 0 for empty slots. Heroes may report CD_EXCEED or
    /// CD_SEALED instead.
    /// </summary>
    public int[] GetCooldown()
    {
        int[] cooldowns = new int[m_Battlers.Length];
        for (int i = 0; i < m_Battlers.Length; ++i)
        {
            if (m_Battlers[i] != null)
            {
                cooldowns[i] = m_Battlers[i].GetCooldown();
            }
        }
        return cooldowns;
    }

    /// <summary>
    /// Recomputes stale attributes before reading, so the reported ATK includes current buffs and
    /// peculiarities.
    /// </summary>
    public long[] GetAtk()
    {
        long[] atk = new long[m_Battlers.Length];
        for (int i = 0; i < m_Battlers.Length; ++i)
        {
            if (m_Battlers[i] == null)
            {
                continue;
            }
            if (m_Battlers[i].m_bNeedCalc)
            {
                m_Battlers[i].CalcAttr();
            }
            atk[i] = m_Battlers[i].m_CalcAttr.nATK;
        }
        return atk;
    }

    /// <summary>
    /// One entry per slot after the heroes. Empty and non-monster slots, such as PVP battlers, get
    /// null data and zero type and element.
    /// </summary>
    public MonsterResult GetCurrentMonsterResult()
    {
        MonsterResult result = new MonsterResult();
        result.monsterDatas = new _MONSTERDATA_[m_Battlers.Length - m_Protocol.heros.Length];
        result.types = new byte[m_Battlers.Length - m_Protocol.heros.Length];
        result.elements = new byte[m_Battlers.Length - m_Protocol.heros.Length];
        for (int i = m_Protocol.heros.Length; i < m_Battlers.Length; ++i)
        {
            if (m_Battlers[i] == null || !(m_Battlers[i] is MonsterBattler))
            {
                result.monsterDatas[i - m_Protocol.heros.Length] = null;
                result.types[i - m_Protocol.heros.Length] = 0;
                result.elements[i - m_Protocol.heros.Length] = 0;
            }
            else
            {
                result.monsterDatas[i - m_Protocol.heros.Length] = (m_Battlers[i] as MonsterBattler).m_MonsterData;
                result.types[i - m_Protocol.heros.Length] = m_Battlers[i].m_Type;
                result.elements[i - m_Protocol.heros.Length] = m_Battlers[i].m_Element;
            }
        }
        return result;
    }

    /// <summary>
    /// Unlike a refill record, targets is an empty list rather than null.
    /// </summary>
    public RuneResult GetCurrentRuneResult()
    {
        RuneResult result = new RuneResult();
        result.runes = new List<int>(m_Runes).ToArray();
        result.targets = new List<int>();
        result.multiply = new List<int>(m_Multiply).ToArray();
        return result;
    }

    /// <summary>
    /// delta here holds the battler's absolute HP, not a change, and owner and name are left at
    /// their defaults.
    /// </summary>
    public HPResult GetCurrentHPResult(int i)
    {
        if (m_Battlers[i] == null)
        {
            return null;
        }
        HPResult result = new HPResult();
        result.delta = m_Battlers[i].HP;
        result.rate = (float)m_Battlers[i].HP / (float)m_Battlers[i].MaxHP;
        return result;
    }

    /// <summary>
    /// Borrows CreateBuffResult to build each summary, which also recomputes attributes, then
    /// clears the whole log. Calling it discards any results not yet read.
    /// </summary>
    public BuffResult[] GetCurrentBuffResult()
    {
        BuffResult[] result = new BuffResult[m_Battlers.Length];
        for (int i = 0; i < m_Battlers.Length; ++i)
        {
            if (m_Battlers[i] != null && m_Battlers[i].m_Magics.Count > 0)
            {
                this.CreateBuffResult(m_Battlers[i]);
                result[i] = m_ActionResules[m_ActionResules.Count - 1] as BuffResult;
            }
            else
            {
                result[i] = null;
            }
        }
        m_ActionResules.Clear();
        return result;
    }

    /// <summary>
    /// Looks only at the first ShieldMagic; ShieldMagic refuses to add a second one. Like the buff
    /// snapshot, it empties the result log.
    /// </summary>
    public ShieldResult[] GetCurrentShieldResult()
    {
        ShieldResult[] result = new ShieldResult[m_Battlers.Length];
        for (int i = 0; i < m_Battlers.Length; ++i)
        {
            if (m_Battlers[i] != null)
            {
                int j = 0;
                for (; j < m_Battlers[i].m_Magics.Count; ++j)
                {
                    if (m_Battlers[i].m_Magics[j] is ShieldMagic)
                    {
                        break;
                    }
                }
                if (j < m_Battlers[i].m_Magics.Count)
                {
                    CreateShieldResult(m_Battlers[i], (m_Battlers[i].m_Magics[j] as ShieldMagic).m_Shields);
                    result[i] = m_ActionResules[m_ActionResules.Count - 1] as ShieldResult;
                }
                else
                {
                    result[i] = null;
                }
            }
            else
            {
                result[i] = null;
            }
        }
        m_ActionResules.Clear();
        return result;
    }

    /// <summary>
    /// A chance draw bounded by 1000 that is above 700 gives two plus a draw bounded by 2 links;
    /// otherwise none. Kinds 1..4 (Rune.NUM - 2 slots) are shuffled by swapping each position with
    /// a random one, and the first count are kept, so the links are distinct. The shuffle draws
    /// happen only when links are made.
    /// </summary>
    public void SetBonusLink()
    {
        int chance = TELRELIN.Utility.GetRandomInt(m_Random, 1000);
        int count = chance > 700 ? 2 +
            TELRELIN.Utility.GetRandomInt(m_Random, 2) : 0;
        uint[] magic = new uint[(int)Rune.NUM - 2];
        if (count > 0)
        {
            for (uint i = 0; i < magic.Length; ++i)
            {
                magic[i] = i + 1;
            }
            for (int i = 0; i < magic.Length; ++i)
            {
                int x = TELRELIN.Utility.GetRandomInt(m_Random, magic.Length);
                uint tries = magic[i];
                magic[i] = magic[x];
                magic[x] = tries;
            }
        }
        m_BonusLinks = new uint[count];
        for (int i = 0; i < count; ++i)
        {
            m_BonusLinks[i] = magic[i];
        }
    }

    /// <summary>
    /// EliminateRune checks multi-kind eliminations against this, so overriding it changes which
    /// mixes are legal.
    /// </summary>
    public virtual uint[] GetBonusLink()
    {
        return m_BonusLinks;
    }

    /// <summary>
    /// Default coroutine bodies. The first three finish at once; Reborn yields one null step first.
    /// </summary>
    protected virtual IEnumerator EliminateRune() { yield break; }
    protected virtual IEnumerator EliminateRuneLimit() { yield break; }
    protected virtual IEnumerator CastMagic() { yield break; }
    protected virtual IEnumerator Reborn() { yield return null; }
    
    /// <summary>
    /// Per living battler, each magic's OnAction adjusts add and sub and says whether it stays, and
    /// expired magics are removed. The HP change is applied once, with records and peculiarity
    /// notices only when HP actually moved. The rune-flop, which belongs to no battler, is stepped
    /// afterwards.
    /// </summary>
    protected virtual void ExecuteBuff()
    {
        foreach (Battler ballte in m_Battlers)
        {
            if (ballte == null || ballte.HP <= 0)
            {
				continue;
			}
			long sub = 0;
			long add = 0;
			bool bNeedCalc = false;
			for (int j = 0; j < ballte.m_Magics.Count; ++j)
			{
				if (ballte.m_Magics[j].OnAction(ref add, ref sub))
				{
					continue;
				}
				ballte.m_Magics.RemoveAt(j--);
				ballte.m_bNeedCalc = bNeedCalc = true;
			}
			// When both totals push the same way only one counts: two heals keep add, two losses
			// keep sub. Opposite signs are summed.
			if (add > 0 && sub > 0)
			{
				sub = 0;
			}
			else if (add < 0 && sub < 0)
			{
				add = 0;
			}
            // AddHP returns the previous HP, so a heal capped at full produces no record.
            if (ballte.AddHP(sub + add) != ballte.HP)
			{
                CreateHPResult(ballte, sub + add, false, (float)ballte.HP / (float)ballte.MaxHP, 0);
				foreach (BasePecul i in m_Peculs)
				{
                    i.OnHPChange(ballte, sub + add, ballte.HP, ballte.MaxHP);
				}
			}
			if (bNeedCalc)
			{
                this.CreateBuffResult(ballte);
			}
            // For heroes the pool is shared, so once it is empty the remaining heroes count as
            // dead and are skipped.
            if (ballte.HP <= 0)
            {
                this.CreateDeadResult(ballte);
            }
            else if (sub + add < 0)
            {
                this.CreateHurtResult(ballte);
            }
        }
        if (m_RuneFlopMagic != null)
        {
            long sub = 0;
            long add = 0;
            if (!m_RuneFlopMagic.OnAction(ref add, ref sub))
            {
                m_RuneFlopMagic = null;
            }
        }
    }

    /// <summary>
    /// Resolves one cast. A dead attacker does nothing, and attributes are refreshed so the seal
    /// flags are current. Normal attacks need m_EnableNormal and skills need m_EnableCast.
    /// Peculiarities then see the cast and may mark attributes stale, hence the second refresh.
    /// Each rule picks targets through its range and constructs its magic per target; after all
    /// rules, the attacker's own magics get OnCast.
    /// </summary>
    protected virtual void ExecuteCast(Battler attacker, _MAGICDATA_ magicdata)
    {
        if (attacker == null || attacker.HP <= 0)
        {
            return;
        }
        if (attacker.m_bNeedCalc)
        {
            attacker.CalcAttr();
        }
        if (magicdata.IsNormal() && !attacker.m_EnableNormal)
        {
            return;
        }
        if (!magicdata.IsNormal() && !attacker.m_EnableCast)
        {
            return;
        }
        foreach (BasePecul i in m_Peculs)
        {
            i.OnCast(attacker, magicdata);
        }
        if (attacker.m_bNeedCalc)
        {
            attacker.CalcAttr();
        }
        for (int i = 0; i < magicdata.cRule.Length; ++i)
        {
            BaseMagic magicCondition = null;
            // The range is evaluated once per rule, so random ranges draw once per rule, not once
            // per target.
            List<Battler> defenders = m_RangeFuncs[(int)magicdata.cRange[i]](attacker);
            if (i == 0)
            {
                // Only the first rule's targets are reported as the attack; later rules hit their
                // targets without an attack record.
                this.CreateAttackResult(attacker, magicdata, magicdata.uGroup, defenders);
            }
            foreach (Battler defender in defenders)
            {
                if (defender.m_bNeedCalc)
                {
                    defender.CalcAttr();
                }
                // The magic's constructor applies the effect and, when it lasts, registers itself
                // on the target, so the objects are not kept here.
                switch (magicdata.cRule[i])
                {
                case _MAGICDATA_.Rule.Damage:
                    {
                        magicCondition = new DamageMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.Heal:
                    {
                        magicCondition = new HealMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.AddHP:
                    {
                        magicCondition = new AddHPMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.Poison:
                    {
                        magicCondition = new PoisonMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.Cooldown:
                    {
                        magicCondition = new CooldownMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.Reduce:
                    {
                        magicCondition = new ReduceMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.Change:
                    {
                        magicCondition = new ChangeMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.AttackUp:
                    {
                        magicCondition = new AttackUpMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.DefendUp:
                    {
                        magicCondition = new DefendUpMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.AttackUpTime:
                    {
                        magicCondition = new AttackUpTimeMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.Seal:
                    {
                        magicCondition = new SealMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.RuneFlop:
                    {
                        magicCondition = new RuneFlopMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.ResistUp:
                    {
                        magicCondition = new ResistUpMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.Shield:
                    {
                        magicCondition = new ShieldMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                case _MAGICDATA_.Rule.OneHitKill:
                    {
                        magicCondition = new OnHitKillMagic(this, magicdata, i, attacker, defender);
                    }
                    break;
                }
            }
        }
        // Runs after the effects, so a cast-counted buff still powers the cast that uses up its
        // last count.
        bool bNeedCalc = false;
        for (int i = 0; i < attacker.m_Magics.Count; ++i)
        {
            if (attacker.m_Magics[i].OnCast(magicdata))
            {
                continue;
            }
            attacker.m_Magics.RemoveAt(i--);
            attacker.m_bNeedCalc = true;
            bNeedCalc = true;
        }
        if (bNeedCalc)
        {
            this.CreateBuffResult(attacker);
        }
    }

    /// <summary>
    /// Coefficient in tenths, indexed by attacker type, then defender type: 10 is neutral, 20
    /// doubles and 5 halves. Type 1 against 2 gives 20 and against 3 gives 5; type 0 is neutral. An
    /// index outside the table throws and is caught as 10.
    /// </summary>
    protected virtual int GetTypeCoeff(Battler attacker, Battler defender)
    {
        int[,] x = { { 10, 10, 10, 10 }, { 10, 10, 20, 5 }, { 10, 5, 10, 20 }, { 10, 20, 5, 10 }, };
        try
        {
            return x[attacker.m_Type, defender.m_Type];
        }
        catch (Exception)
        {
            return 10;
        }
    }

    /// <summary>
    /// Same tenths scale for elements. Element 1 against 2 gives 20 and against 4 gives 5; element
    /// 5 against 6 and 6 against 5 give 20. Element 0 and values outside the table are neutral.
    /// </summary>
    protected virtual int GetElementCoeff(Battler attacker, Battler defender)
    {
        int[,] x = { { 10, 10, 10, 10, 10, 10, 10 }, { 10, 10, 20, 10, 5, 10, 10 }, { 10, 5, 10, 20, 10, 10, 10 }, { 10, 10, 5, 10, 20, 10, 10 }, { 10, 20, 10, 5, 10, 10, 10 }, { 10, 10, 10, 10, 10, 10, 20 }, { 10, 10, 10, 10, 10, 20, 10 } };
        try
        {
            return x[attacker.m_Element, defender.m_Element];
        }
        catch (Exception)
        {
            return 10;
        }
    }

    /// <summary>
    /// Advances the installed coroutine one step and returns whether it wants more. Once it
    /// finishes, the coroutine is released so the next call returns false at once.
    /// </summary>
    public bool ExecuteMain()
    {
        if (m_Coroutine == null)
        {
            return false;
        }
        if (m_Coroutine.Execute())
        {
            return true;
        }
        m_Coroutine = null;
        return false;
    }

    /// <summary>
    /// Damage taken by the first non-null slot from HeroLength on, floored at zero.
    /// </summary>
    public long GetBossHurt(int HeroLength)
    {

        for (int i = HeroLength; i < m_Battlers.Length; i++)
        {
            if (m_Battlers[i] != null)
            {
                return (m_Battlers[i].MaxHP - m_Battlers[i].HP) > 0 ? (m_Battlers[i].MaxHP - m_Battlers[i].HP) : 0;
            }
        }
        return 0;
    }

    public virtual bool Rebornable
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// The base battler. HP defaults to MaxHP and AddHP changes nothing, so only the subclasses can
    /// be hurt. m_InitAttr holds base stats and m_CalcAttr the stats after peculiarities and
    /// magics; m_bNeedCalc marks m_CalcAttr stale.
    /// </summary>
    protected class Battler
    {
        public BattleAI m_AI;
        public int m_nIndex;
        public _ATTRIBDATA_ m_InitAttr;
        public _ATTRIBDATA_ m_CalcAttr;
        public byte m_Element;
        public byte m_Type;
        public int m_Cooldown;
        public List<BaseMagic> m_Magics = new List<BaseMagic>();
        public bool m_bNeedCalc;
        public bool m_EnableNormal = true;
        public bool m_EnableCast = true;

        public virtual string Name
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual long MaxHP
        {
            get
            {
                return m_CalcAttr.nMaxHP;
            }
        }
        
        public virtual long HP
        {
            get
            {
                return MaxHP;
            }
        }

        public virtual long Multiply
        {
            get
            {
                return 100;
            }
        }

        /// <summary>
        /// Resets the enable flags so an expired seal lifts, starts from a copy of the base stats,
        /// and lets peculiarities scale them. Then it adds the strongest magic bonus and the
        /// strongest magic penalty per stat; same-sign effects do not stack. With +50 and +80
        /// attack buffs and a -30 debuff, ATK rises by 50. Returns that net delta.
        /// </summary>
        public virtual _ATTRIBDATA_ CalcAttr()
        {
            m_bNeedCalc = false;
            m_EnableNormal = true;
            m_EnableCast = true;
            m_CalcAttr = new _ATTRIBDATA_(m_InitAttr);
            foreach (BasePecul i in m_AI.m_Peculs)
            {
                i.OnCalc(this);
            }
            // Magics compute percentage deltas from m_CalcAttr at this point, after peculiarities
            // but before other magics, so buffs do not compound.
            _ATTRIBDATA_ addattr = new _ATTRIBDATA_();
            _ATTRIBDATA_ subattr = new _ATTRIBDATA_();
            foreach (BaseMagic i in m_Magics)
            {
                i.OnCalc(ref addattr, ref subattr);
            }
            addattr = addattr + subattr;
            m_CalcAttr += addattr;
            return addattr;
        }

        public virtual long AddHP(long delta)
        {
            return HP;
        }

        public virtual _MAGICDATA_ GetCurrentMagicData()
        {
            return null;
        }

        /// <summary>
        /// Remaining actions until m_Cooldown, never below zero.
        /// </summary>
        public virtual int GetCooldown()
        {
            int cooldown = m_Cooldown - m_AI.Action;
            return cooldown < 0 ? 0 : cooldown;
        }
    }

    /// <summary>
    /// Keeps its own HP. It starts at long.MaxValue and the first CalcAttr clamps it to the
    /// maximum.
    /// </summary>
    protected class MonsterBattler : Battler
    {
        public _MONSTERDATA_ m_MonsterData;
        public int m_AttackPeriod;
        public _MAGICDATA_ m_MagicData;
        public _ITEMDATA_ m_DropItem;
        public _HERODATA_ m_DropHero;
        protected long m_HP = long.MaxValue;

        public override string Name
        {
            get
            {
                return m_MonsterData.pName;
            }
        }
        public override long HP
        {
            get
            {
                return m_HP;
            }
        }

        /// <summary>
        /// Returns the skill picked at the previous ready call and picks the next one, so the first
        /// call returns null. While a picked skill is cooling down it returns null. Each ready call
        /// draws a random skill from uMagics; the cooldown is the skill's nCD, or m_AttackPeriod
        /// when nCD is 0: at Action 10 with period 3 the next pick is ready at 13.
        /// </summary>
        public override _MAGICDATA_ GetCurrentMagicData()
        {
            if (m_MagicData != null && m_AI.Action < m_Cooldown)
            {
                return null;
            }
            _MAGICDATA_ ret = m_MagicData;
            if (m_MonsterData.uMagics.Length > 0)
            {
                m_MagicData = _GAMEDATA_<uint, _MAGICDATA_>.GetData(m_MonsterData.uMagics[TELRELIN.Utility.GetRandomInt(m_AI.m_Random, m_MonsterData.uMagics.Length)]);
            }
            else
            {
                m_MagicData = null;
            }
            if (m_MagicData == null)
            {
                // With no skill picked, the guard above is skipped, so the next call picks again
                // whatever this value is.
                m_Cooldown = int.MaxValue;
            }
            else if (m_MagicData.nCD != 0)
            {
                m_Cooldown = m_AI.Action + m_MagicData.nCD;
            }
            else
            {
                m_Cooldown = m_AI.Action + m_AttackPeriod;
            }
            return ret;
        }

        public override _ATTRIBDATA_ CalcAttr()
        {
            _ATTRIBDATA_ x = base.CalcAttr();
            if (m_HP > MaxHP)
            {
                m_HP = MaxHP;
            }
            return x;
        }

        /// <summary>
        /// Caps at the maximum but has no lower clamp, so HP can go negative. Returns the HP before
        /// the change.
        /// </summary>
        public override long AddHP(long delta)
        {
            long ret = m_HP;
            m_HP += delta;
            if (m_HP > MaxHP)
            {
                m_HP = MaxHP;
            }
            return ret;
        }
    }

    /// <summary>
    /// All heroes share the battle's HP pool. m_Multiply is set per elimination and scales damage
    /// and healing.
    /// </summary>
    protected class HeroBattler : Battler
    {
        public const int MAX_CAST_COUNT = 10;
        public DB_HERO_DATA m_Hero;
        public _MAGICDATA_ m_MagicData;
        public _MAGICDATA_ m_PuzzleMagicData;
        public int m_CastCount;
        public long m_Multiply = 100;

        public override string Name
        {
            get
            {
                return m_Hero.HeroData.pName;
            }
        }
        
        public override long HP
        {
            get
            {
                return m_AI.m_HerosHP;
            }
        }
        
        public override long MaxHP
        {
            get
            {
                return m_AI.m_HerosMaxHP;
            }
        }

        public override long Multiply
        {
            get
            {
                return m_Multiply;
            }
        }

        public override _MAGICDATA_ GetCurrentMagicData()
        {
            return m_MagicData;
        }

        /// <summary>
        /// Clamps the shared pool to the range 0..max and returns the previous value, so callers
        /// can detect a real change.
        /// </summary>
        public override long AddHP(long delta)
        {
            long ret = m_AI.m_HerosHP;
            m_AI.m_HerosHP += delta;
            if (m_AI.m_HerosHP > m_AI.m_HerosMaxHP)
            {
                m_AI.m_HerosHP = m_AI.m_HerosMaxHP;
            }
            else if (m_AI.m_HerosHP < 0)
            {
                m_AI.m_HerosHP = 0;
            }
            return ret;
        }

        /// <summary>
        /// The cast limit is checked before the seal, and attributes are refreshed so a seal that
        /// has just expired does not report as sealed.
        /// </summary>
        public override int GetCooldown()
        {
            if (m_CastCount >= MAX_CAST_COUNT)
            {
                return CD_EXCEED;
            }
            if (m_bNeedCalc)
            {
                CalcAttr();
            }
            if (!m_EnableCast)
            {
                return CD_SEALED;
            }
            return base.GetCooldown();
        }
    }

    /// <summary>
    /// A PVP opponent with its own HP like a monster, attacking with its hero's normal attack.
    /// </summary>
    protected class PVPBattler : Battler
    {
        public const int MAX_CAST_COUNT = 10;
        public DB_HERO_DATA m_Hero;
        public int m_AttackPeriod;
        public _MAGICDATA_ m_MagicData;
        public int m_CastCount;
        protected long m_HP = long.MaxValue;
        public long m_Multiply = 100;

        public override string Name
        {
            get
            {
                return m_Hero.HeroData.pName;
            }
        }

        public override long HP
        {
            get
            {
                return m_HP;
            }
        }
        public override long Multiply
        {
            get
            {
                return m_Multiply;
            }
        }
        /// <summary>
        /// Follows the monster's pattern: returns the previously picked attack and picks the next.
        /// It is always the hero's normal attack at level 1, repeated every m_AttackPeriod actions.
        /// </summary>
        public override _MAGICDATA_ GetCurrentMagicData()
        {
            if (m_MagicData != null && m_AI.Action < m_Cooldown)
            {
                return null;
            }
            _MAGICDATA_ ret = m_MagicData;
            if (m_Hero.HeroData != null)
            {
                m_MagicData = _MAGICDATA_.GetMagicGroupLevel(m_Hero.HeroData.uNormalAttack, (byte)(1));
            }
            else
            {
                m_MagicData = null;
            }
            m_Cooldown = m_AI.Action + m_AttackPeriod;
           
            return ret;
        }

        public override _ATTRIBDATA_ CalcAttr()
        {
            _ATTRIBDATA_ x = base.CalcAttr();
            if (m_HP > MaxHP)
            {
                m_HP = MaxHP;
            }
            return x;
        }

        public override long AddHP(long delta)
        {
            long ret = m_HP;
            m_HP += delta;
            if (m_HP > MaxHP)
            {
                m_HP = MaxHP;
            }
            return ret;
        }
    }

    /// <summary>
    /// Base of all magic effects. Constructors apply the effect, and lasting ones add themselves to
    /// m_Defender.m_Magics. m_TillAction is usually the absolute action at which the effect
    /// expires. The hooks return false to ask the owner to remove them.
    /// </summary>
    protected class BaseMagic
    {
        public _MAGICDATA_ m_MagicData;
        public int m_nRuleIndex;
        public BattleAI m_AI;
        public Battler m_Defender;
        protected int m_TillAction;
        public BaseMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
        {
            m_MagicData = magicdata;
            m_nRuleIndex = ruleIndex;
            m_Defender = defender;
            m_AI = ai;
        }

        /// <summary>
        /// Stays while the current action is below the expiry action.
        /// </summary>
        public virtual bool OnAction(ref long addhp, ref long subhp)
        {
            return m_AI.Action < m_TillAction;
        }

        public virtual void OnCalc(ref _ATTRIBDATA_ addattr, ref _ATTRIBDATA_ subattr)
        { }
        public virtual bool OnCast(_MAGICDATA_ magicdata)
        {
            return true;
        }
        public virtual bool OnHit(Battler attacker, _MAGICDATA_ magicdata, long input, ref long output)
        {
            return true;
        }

        public virtual int Round()
        {
            return m_TillAction;
        }

        protected static int CalcDamageHitProb(Battler attacker, Battler defender, int magicdataprob)
        {
            return 100;
        }

        protected static int CalcBuffHitProb(Battler attacker, Battler defender, int magicdataprob)
        {
            return 100;
        }
    }

    protected class DamageMagic : BaseMagic
    {
        /// <summary>
        /// Deals one or more hits. The hit count is nParam[,1], at least 1, plus a draw bounded by
        /// nParam[,2] + 1 when that is positive. Each hit is run through the defender's magics and
        /// the peculiarities and recorded. The loop stops once the defender is dead.
        /// </summary>
        public DamageMagic( BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
            : base( ai, magicdata, ruleIndex, attacker, defender)
        {
            int i = magicdata.nParam[ruleIndex, 1];
            if (i < 1)
            {
                i = 1;
            }
            if (magicdata.nParam[ruleIndex, 2] > 0)
            {
                i += TELRELIN.Utility.GetRandomInt(ai.m_Random, magicdata.nParam[ruleIndex, 2] + 1);
            }
            for (int j = 0; j < i; ++j)
            {
                // Damage scaled by 10000. With ATK 500, nParam 100, Multiply 100 and DEF 100:
                // 1,000,000 - 5,000,000 = -4,000,000. Neutral coefficients give -4,000,000 * 10 *
                // 10 / 1,000,000 = -400, which is 500 - 100. A type advantage of 20 makes it -800.
                long nDamageEquation = defender.m_CalcAttr.nDEF * 10000 - attacker.m_CalcAttr.nATK * magicdata.nParam[ruleIndex, 0] * attacker.Multiply;
                // When attack barely exceeds or falls short of defence, the hit still does a fixed
                // 1 damage, without coefficients.
                if (nDamageEquation > -100)
                {
                    nDamageEquation = -1;
                }
                else
                {
                    nDamageEquation = nDamageEquation * ai.GetTypeCoeff(attacker, defender) * ai.GetElementCoeff(attacker, defender) / 1000000;
                }
                bool bCritical = false;
                if (bCritical)
                {
                    nDamageEquation *= 2;
                }
                long nMagicDataHitProb = nDamageEquation;
                bool bNeedCalc = false;
                // Defender magics may change the output, reading the unmodified input; those that
                // report false, such as a broken shield, are removed.
                for (int k = 0; k < defender.m_Magics.Count; ++k)
                {
                    if (defender.m_Magics[k].OnHit(attacker, magicdata, nDamageEquation, ref nMagicDataHitProb))
                    {
                        continue;
                    }
                    defender.m_Magics.RemoveAt(k--);
                    defender.m_bNeedCalc = true;
                    bNeedCalc = true;
                }
                foreach (BasePecul pecul in m_AI.m_Peculs)
                {
                    pecul.OnHit(attacker, defender, nDamageEquation, ref nMagicDataHitProb);
                }
                // Modifiers can cancel damage but not turn it into healing: a flipped sign becomes
                // 0.
                if (Math.Sign(nMagicDataHitProb) != Math.Sign(nDamageEquation))
                {
                    nMagicDataHitProb = 0;
                }
                if (bNeedCalc)
                {
                    ai.CreateBuffResult(defender);
                }
                defender.AddHP(nMagicDataHitProb);
                m_AI.CreateHPResult(defender, nMagicDataHitProb, bCritical, (float)defender.HP / (float)defender.MaxHP, j);
                foreach (BasePecul pecul in m_AI.m_Peculs)
                {
                    pecul.OnHPChange(defender, nMagicDataHitProb, defender.HP, defender.MaxHP);
                }
                if (defender.HP <= 0)
                {
                    m_AI.CreateDeadResult(defender);
                }
                else if (nMagicDataHitProb < 0)
                {
                    m_AI.CreateHurtResult(defender);
                }
                if (defender.HP <= 0)
                {
                    break;
                }
            }
        }

    }

    protected class HealMagic : BaseMagic
    {
        /// <summary>
        /// Heals once by nResume * nParam[,0] * Multiply / 10000: resume 200, nParam 150 and
        /// Multiply 100 give 300. It passes through the same modifier chain and sign guard as
        /// damage.
        /// </summary>
        public HealMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
            : base(ai, magicdata, ruleIndex, attacker, defender)
        {
            long chp = attacker.m_CalcAttr.nResume * magicdata.nParam[ruleIndex, 0] * attacker.Multiply / 10000;
            bool bCritical = false;
            if (bCritical)
            {
                chp *= 2;
            }
            long fhp = chp;
            bool bNeedCalc = false;
            for (int j = 0; j < defender.m_Magics.Count; ++j)
            {
                if (defender.m_Magics[j].OnHit(attacker, magicdata, chp, ref fhp))
                {
                    continue;
                }
                defender.m_Magics.RemoveAt(j--);
                defender.m_bNeedCalc = true;
                bNeedCalc = true;
            }
            foreach (BasePecul pecul in m_AI.m_Peculs)
            {
                pecul.OnHit(attacker, defender, chp, ref fhp);
            }
            if (Math.Sign(fhp) != Math.Sign(chp))
            {
                fhp = 0;
            }
            if (bNeedCalc)
            {
                ai.CreateBuffResult(defender);
            }
            defender.AddHP(fhp);
            m_AI.CreateHPResult(defender, fhp, bCritical, (float)defender.HP / (float)defender.MaxHP, 0);
            foreach (BasePecul pecul in m_AI.m_Peculs)
            {
                pecul.OnHPChange(defender, fhp, defender.HP, defender.MaxHP);
            }
            if (defender.HP <= 0)
            {
                m_AI.CreateDeadResult(defender);
            }
            else if (fhp < 0)
            {
                m_AI.CreateHurtResult(defender);
            }
        }

    }

    protected class AddHPMagic : BaseMagic
    {
        /// <summary>
        /// Changes HP by nParam[,1] percent of max plus a flat nParam[,0].
        /// </summary>
        public AddHPMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
            : base(ai, magicdata, ruleIndex, attacker, defender)
        {
            long chp = magicdata.nParam[ruleIndex, 1] * defender.MaxHP / 100;
            // A percentage loss that would kill, paired with a positive flat part, leaves exactly
            // that flat amount. Max 1000, HP 200, nParam[,1] -50 and nParam[,0] 10 give -500
            // first, then 10 - 200 = -190, so HP lands at 10 before modifiers.
            if (magicdata.nParam[ruleIndex, 0] > 0 && magicdata.nParam[ruleIndex, 1] < 0 && defender.HP + chp <= 0)
            {
                chp = magicdata.nParam[ruleIndex, 0] - defender.HP;
            }
            else
            {
                chp += magicdata.nParam[ruleIndex, 0];
            }
            long fhp = chp;
            bool bNeedCalc = false;
            for (int j = 0; j < defender.m_Magics.Count; ++j)
            {
                if (defender.m_Magics[j].OnHit(attacker, magicdata, chp, ref fhp))
                {
                    continue;
                }
                defender.m_Magics.RemoveAt(j--);
                defender.m_bNeedCalc = true;
                bNeedCalc = true;
            }
            foreach (BasePecul pecul in m_AI.m_Peculs)
            {
                pecul.OnHit(attacker, defender, chp, ref fhp);
            }
            if (Math.Sign(fhp) != Math.Sign(chp))
            {
                fhp = 0;
            }
            if (bNeedCalc)
            {
                ai.CreateBuffResult(defender);
            }
            defender.AddHP(fhp);
            m_AI.CreateHPResult(defender, fhp, false, (float)defender.HP / (float)defender.MaxHP, 0);
            foreach (BasePecul pecul in m_AI.m_Peculs)
            {
                pecul.OnHPChange(defender, fhp, defender.HP, defender.MaxHP);
            }
            if (defender.HP <= 0)
            {
                m_AI.CreateDeadResult(defender);
            }
            else if (fhp < 0)
            {
                m_AI.CreateHurtResult(defender);
            }
        }

    }

    protected class PoisonMagic : BaseMagic
    {
        protected long m_Delta;
        /// <summary>
        /// Lasts nParam[,0] actions minus the target's resist and drains ATK * nParam[,1] each
        /// action. It is not applied when resist uses up the duration or the drain is not negative.
        /// </summary>
        public PoisonMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
            : base(ai, magicdata, ruleIndex, attacker, defender)
        {
            m_TillAction = magicdata.nParam[ruleIndex, 0] - (int)defender.m_CalcAttr.nResist;
            if (m_TillAction <= 0)
            {
                return;
            }
            m_TillAction += ai.Action;
            m_Delta = -attacker.m_CalcAttr.nATK * magicdata.nParam[ruleIndex, 1];
            if (m_Delta >= 0)
            {
                return;
            }
            if (ai.IsEnemy(attacker, defender))
            {
                ai.CreateHurtResult(defender);
            }
            defender.m_Magics.Add(this);
            ai.CreateBuffResult(defender);
        }

        /// <summary>
        /// Poisons do not stack: each lowers subhp only to its own drain, so -30 and -50 poisons
        /// together drain 50 per action.
        /// </summary>
        public override bool OnAction(ref long addhp, ref long subhp)
        {
			if (subhp > m_Delta)
			{
				subhp = m_Delta;
			}
			return base.OnAction(ref addhp, ref subhp);
		}
	}

	protected class CooldownMagic : BaseMagic
	{
		/// <summary>
		/// Pushes the target's absolute cooldown by nParam[,0] once; it is never registered, so
		/// nothing lasts.
		/// </summary>
		public CooldownMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
			defender.m_Cooldown += magicdata.nParam[ruleIndex, 0];
            if (ai.IsEnemy(attacker, defender))
            {
                ai.CreateHurtResult(defender);
            }
        }
	}

	protected class ReduceMagic : BaseMagic
	{
		/// <summary>
		/// Lasts nParam[,0] actions; resist is not applied.
		/// </summary>
		public ReduceMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
            m_TillAction = ai.Action + magicdata.nParam[ruleIndex, 0];
            defender.m_Magics.Add(this);
            ai.CreateBuffResult(defender);
        }
        
        public override bool OnHit(Battler attacker, _MAGICDATA_ magicdata, long input, ref long output)
        {
			if (input < 0)
			{
				// Cuts damage by nParam[,1] percent of the input, then adds nParam[,2]. Input -400
				// with 25 and 10 gives -400 + 100 + 10 = -290.
				output = output - input * m_MagicData.nParam[m_nRuleIndex, 1] / 100;
				output = output + m_MagicData.nParam[m_nRuleIndex, 2];
			}
			return base.OnHit(attacker, magicdata, input, ref output);
		}
	}

	protected class ChangeMagic : BaseMagic
	{
		/// <summary>
		/// Rewrites grid runes to kinds from the nParam[,1] bitmask, where bit 0 is kind 1. Cells
		/// come from one random kind group or from the nParam[,0] kind mask, trimmed at random to
		/// nParam[,2] cells when that is positive. Each cell gets a random destination kind, and
		/// the record resets those cells' multipliers.
		/// </summary>
		public ChangeMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
			List<int> dest = new List<int>();
			for (int i = 1; i <= 6; ++i)
			{
				if ((magicdata.nParam[ruleIndex, 1] & (1 << (i - 1))) != 0)
				{
					dest.Add(i);
				}
			}
			if (dest.Count <= 0)
			{
				return;
			}
			List<int> ints;
			if (magicdata.nParam[ruleIndex, 0] == 0)
			{
				ints = GetRandomTargets();
			}
			else
			{
				ints = GetMaskTargets();
			}
			if (magicdata.nParam[ruleIndex, 2] > 0 && ints.Count > magicdata.nParam[ruleIndex, 2])
			{
				for (int i = 0; i < magicdata.nParam[ruleIndex, 2]; ++i)
				{
					int x = TELRELIN.Utility.GetRandomInt(ai.m_Random, ints.Count);
					int tries = ints[x];
					ints[x] = ints[i];
					ints[i] = tries;
				}
				ints.RemoveRange(magicdata.nParam[ruleIndex, 2], ints.Count - magicdata.nParam[ruleIndex, 2]);
			}
			foreach (int i in ints)
			{
				ai.m_Runes[i] = dest[TELRELIN.Utility.GetRandomInt(ai.m_Random, dest.Count)];
			}
			if (ints.Count > 0)
			{
				ai.CreateRuneResult(ints, null);
			}
		}

		/// <summary>
		/// Groups grid cells by kind and returns every cell of one randomly chosen kind.
		/// </summary>
		private List<int> GetRandomTargets()
		{
			SortedList<int, List<int>> src = new SortedList<int, List<int>>();
			for (int i = 0; i < 9; ++i)
			{
				List<int> ints;
				if (!src.TryGetValue(m_AI.m_Runes[i], out ints))
				{
					ints = new List<int>();
					src.Add(m_AI.m_Runes[i], ints);
				}
				ints.Add(i);
			}
			return src.Values[TELRELIN.Utility.GetRandomInt(m_AI.m_Random, src.Count)];
		}

		/// <summary>
		/// Cells whose kind has its bit set in nParam[,0], where bit 0 is kind 1.
		/// </summary>
		private List<int> GetMaskTargets()
		{
			List<int> targets = new List<int>();
			for (int i = 0; i < 9; ++i)
			{
				if ((m_MagicData.nParam[m_nRuleIndex, 0] & (1 << (m_AI.m_Runes[i] - 1))) != 0)
				{
					targets.Add(i);
				}
			}
			return targets;
		}
	}

	protected class AttackUpMagic : BaseMagic
	{
		protected long m_Delta;

		/// <summary>
		/// Resist shortens the duration only when an enemy applies it. The buff record is built
		/// right away, and the stale flag is set again afterwards because building it recalculated
		/// before the flag was set.
		/// </summary>
		public AttackUpMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
			m_TillAction = magicdata.nParam[ruleIndex, 0];
			if (ai.IsEnemy(attacker, defender))
			{
				m_TillAction -= (int)defender.m_CalcAttr.nResist;
			}
			if (m_TillAction <= 0)
			{
				return;
			}
			m_TillAction += ai.Action;
			defender.m_Magics.Add(this);
			ai.CreateBuffResult(defender);
			defender.m_bNeedCalc = true;
		}

		public long Delta
		{
			get
			{
				return m_Delta;
			}
		}

		public override void OnCalc(ref _ATTRIBDATA_ addattr, ref _ATTRIBDATA_ subattr)
		{
			// Percentage of the ATK at this point in CalcAttr plus a flat part: ATK 400 with 20
			// and 5 gives 85. Delta is kept for the buff summary.
			m_Delta = this.m_Defender.m_CalcAttr.nATK * m_MagicData.nParam[m_nRuleIndex, 1] / 100 + m_MagicData.nParam[m_nRuleIndex, 2];
            if (m_Delta > 0 && m_Delta > addattr.nATK)
            {
                addattr.nATK = m_Delta;
            }
            else if (m_Delta < 0 && m_Delta < subattr.nATK)
            {
                subattr.nATK = m_Delta;
            }
        }
	}

	protected class DefendUpMagic : BaseMagic
	{
		protected long m_Delta;

		/// <summary>
		/// Same as the attack buff but for defence, using nDEF.
		/// </summary>
		public DefendUpMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
			m_TillAction = magicdata.nParam[ruleIndex, 0];
			if (ai.IsEnemy(attacker, defender))
			{
				m_TillAction -= (int)defender.m_CalcAttr.nResist;
			}
			if (m_TillAction <= 0)
			{
				return;
			}
			m_TillAction += ai.Action;
			defender.m_Magics.Add(this);
			ai.CreateBuffResult(defender);
			defender.m_bNeedCalc = true;
		}

		public long Delta
		{
			get
			{
				return m_Delta;
			}
		}

		public override void OnCalc(ref _ATTRIBDATA_ addattr, ref _ATTRIBDATA_ subattr)
		{
			m_Delta = this.m_Defender.m_CalcAttr.nDEF * m_MagicData.nParam[m_nRuleIndex, 1] / 100 + m_MagicData.nParam[m_nRuleIndex, 2];
            if (m_Delta > 0 && m_Delta > addattr.nDEF)
            {
                addattr.nDEF = m_Delta;
            }
            else if (m_Delta < 0 && m_Delta < subattr.nDEF)
            {
                subattr.nDEF = m_Delta;
            }
        }
	}

	protected class AttackUpTimeMagic : BaseMagic
	{
		protected long m_Delta;

		/// <summary>
		/// Counts casts instead of actions: m_TillAction is a number of remaining casts, not offset
		/// by Action, and OnAction never expires it.
		/// </summary>
		public AttackUpTimeMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
			m_TillAction = magicdata.nParam[ruleIndex, 0];
			if (ai.IsEnemy(attacker, defender))
			{
				m_TillAction -= (int)defender.m_CalcAttr.nResist;
			}
			if (m_TillAction <= 0)
			{
				return;
			}
			defender.m_Magics.Add(this);
			ai.CreateBuffResult(defender);
			defender.m_bNeedCalc = true;
		}

        public override bool OnAction(ref long addhp, ref long subhp)
        {
			return true;
		}

		public long Delta
		{
			get
			{
				return m_Delta;
			}
		}

        public override void OnCalc(ref _ATTRIBDATA_ addattr, ref _ATTRIBDATA_ subattr)
        {
			m_Delta = this.m_Defender.m_CalcAttr.nATK * m_MagicData.nParam[m_nRuleIndex, 1] / 100 + m_MagicData.nParam[m_nRuleIndex, 2];
            if (m_Delta > 0 && m_Delta > addattr.nATK)
            {
                addattr.nATK = m_Delta;
            }
            else if (m_Delta < 0 && m_Delta < subattr.nATK)
            {
                subattr.nATK = m_Delta;
            }
        }

        /// <summary>
        /// A count of 2 survives two casts (2, 1, 0) and is removed on the third, when it drops to
        /// -1.
        /// </summary>
        public override bool OnCast(_MAGICDATA_ magicdata)
        {
            --m_TillAction;
            return m_TillAction >= 0;
        }

        /// <summary>
        /// Reports the holder's cooldown as its remaining time in the buff summary.
        /// </summary>
        public override int Round()
        {
            return this.m_Defender.m_Cooldown;
        }
	}

	protected class SealMagic : BaseMagic
	{
		/// <summary>
		/// Duration is reduced by resist even when an ally applies it.
		/// </summary>
		public SealMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
			m_TillAction = magicdata.nParam[ruleIndex, 0] - (int)defender.m_CalcAttr.nResist;
			if (m_TillAction <= 0)
			{
				return;
			}
			m_TillAction += ai.Action;
			defender.m_Magics.Add(this);
			ai.CreateBuffResult(defender);
			defender.m_bNeedCalc = true;
		}

		/// <summary>
		/// nParam[,1] blocks normal attacks and nParam[,2] blocks skills. CalcAttr restores both
		/// flags first, so the block lifts once the seal is removed.
		/// </summary>
		public override void OnCalc(ref _ATTRIBDATA_ addattr, ref _ATTRIBDATA_ subattr)
		{
			if (m_MagicData.nParam[m_nRuleIndex, 1] != 0)
			{
				m_Defender.m_EnableNormal = false;
			}
			if (m_MagicData.nParam[m_nRuleIndex, 2] != 0)
			{
				m_Defender.m_EnableCast = false;
			}
		}
	}

	protected class RuneFlopMagic : BaseMagic
	{
		public List<int> m_DestRunes;
		private List<int> m_Targets = new List<int>();

		/// <summary>
		/// Becomes the battle's single flop instead of joining the target's magics; constructed
		/// once per target, so the last target's instance remains. nParam[,1] masks the kinds to
		/// watch and nParam[,2] the kinds to turn them into. A replaced flop's queued cells carry
		/// over, and without any destination kind nothing is installed.
		/// </summary>
		public RuneFlopMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
			m_TillAction = magicdata.nParam[ruleIndex, 0] + ai.Action;
			m_DestRunes = new List<int>();
			for (int i = 1; i <= 6; ++i)
			{
				if ((magicdata.nParam[ruleIndex, 2] & (1 << (i - 1))) != 0)
				{
					m_DestRunes.Add(i);
				}
			}
			if (m_DestRunes.Count > 0)
			{
				if (ai.m_RuneFlopMagic != null)
				{
					m_Targets = ai.m_RuneFlopMagic.m_Targets;
				}
				ai.m_RuneFlopMagic = this;
			}
		}

		public bool IsTarget(int rune)
		{
			return (m_MagicData.nParam[m_nRuleIndex, 1] & (1 << (rune - 1))) != 0;
		}

		/// <summary>
		/// Predicts where each affected column's hidden rune lands: it falls by the number of cells
		/// removed from its column. Removing one cell in column 1 sends cell 10 to 9 - 3 + 1 = 7.
		/// Only watched kinds are queued.
		/// </summary>
		public void OnEliminate(HashSet<int> eliminate)
		{
			int[] count = new int[3];
			foreach (int i in eliminate)
			{
				++count[i % 3];
			}
			for (int i = 0; i < count.Length; ++i)
			{
				if (count[i] > 0 && IsTarget(m_AI.m_Runes[9 + i]))
				{
					m_Targets.Add(9 - count[i] * 3 + i);
				}
			}
		}

		/// <summary>
		/// Queues newly refilled grid cells of watched kinds; hidden-row refills are left to
		/// OnEliminate.
		/// </summary>
		public void OnFlop(int index)
		{
			if (index < 9 && IsTarget(m_AI.m_Runes[index]))
			{
				m_Targets.Add(index);
			}
		}

        /// <summary>
        /// Flips every queued cell to a random destination kind, records it and empties the queue,
        /// then expires by action count like other magics.
        /// </summary>
        public override bool OnAction(ref long addhp, ref long subhp)
        {
			if (m_AI.m_RuneFlopMagic != this)
			{
				return false;
			}
			else if (m_Targets.Count <= 0)
			{
				return base.OnAction(ref addhp, ref subhp);
			}
			foreach (int i in m_Targets)
			{
				m_AI.m_Runes[i] = m_DestRunes[TELRELIN.Utility.GetRandomInt(m_AI.m_Random, m_DestRunes.Count)];
			}
			m_AI.CreateRuneResult(m_Targets, null);
			m_Targets.Clear();
			return base.OnAction(ref addhp, ref subhp);
		}
	}

	protected class ResistUpMagic : BaseMagic
	{
		/// <summary>
		/// Raises or lowers resist by the flat nParam[,1] for nParam[,0] actions; resist shortens
		/// it only when an enemy applies it.
		/// </summary>
		public ResistUpMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
			m_TillAction = magicdata.nParam[ruleIndex, 0];
			if (ai.IsEnemy(attacker, defender))
			{
				m_TillAction -= (int)defender.m_CalcAttr.nResist;
			}
			if (m_TillAction <= 0)
			{
				return;
			}
			m_TillAction += ai.Action;
			defender.m_Magics.Add(this);
			ai.CreateBuffResult(defender);
			defender.m_bNeedCalc = true;
		}

        public override void OnCalc(ref _ATTRIBDATA_ addattr, ref _ATTRIBDATA_ subattr)
        {
            int delta = m_MagicData.nParam[m_nRuleIndex, 1];
            if (delta > 0 && delta > addattr.nResist)
            {
                addattr.nResist = delta;
            }
            else if (delta < 0 && delta < subattr.nResist)
            {
                subattr.nResist = delta;
            }
        }
	}

	protected class ShieldMagic : BaseMagic
	{
		public List<int> m_Shields = new List<int>();

		/// <summary>
		/// A battler holds at most one shield, so a second one is ignored. It gets nParam[,0]
		/// shield values drawn with GetRandomInt between 1 and 3, and these are compared against
		/// attacker types.
		/// </summary>
		public ShieldMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
			for (int i = 0; i < defender.m_Magics.Count; ++i)
			{
				if (defender.m_Magics[i] is ShieldMagic)
				{
					return;
				}
			}
			defender.m_Magics.Add(this);
			ai.CreateBuffResult(defender);
			defender.m_bNeedCalc = true;
			for (int i = 0; i < m_MagicData.nParam[m_nRuleIndex, 0]; ++i)
			{
				m_Shields.Add(TELRELIN.Utility.GetRandomInt(ai.m_Random, 1, 3));
			}
			ai.CreateShieldResult(defender, m_Shields);
		}

        /// <summary>
        /// Healing and hits without magic data pass through. A skill, or a normal attack whose
        /// attacker type differs from the last shield, has its damage capped at nParam[,1] percent
        /// of the input: -400 with 30 becomes at most -120. A matching normal attack breaks the
        /// last shield and leaves its own damage unchanged; the magic is removed when no shields
        /// remain.
        /// </summary>
        public override bool OnHit(Battler attacker, _MAGICDATA_ magicdata, long input, ref long output)
        {
			if (input >= 0 || magicdata == null)
			{
				return base.OnHit(attacker, magicdata, input, ref output);
			}
			else if (!magicdata.IsNormal() || attacker.m_Type != m_Shields[m_Shields.Count - 1])
			{
				if (output < input * m_MagicData.nParam[m_nRuleIndex, 1] / 100)
				{
					output = input * m_MagicData.nParam[m_nRuleIndex, 1] / 100;
				}
				return base.OnHit(attacker, magicdata, input, ref output);
			}
			m_Shields.RemoveAt(m_Shields.Count - 1);
			m_AI.CreateShieldResult(m_Defender, m_Shields);
			return m_Shields.Count > 0;
        }

        /// <summary>
        /// Lasts until broken, whatever the action count.
        /// </summary>
        public override bool OnAction(ref long addhp, ref long subhp)
        {
            return true;
        }
    }

	protected class OnHitKillMagic : BaseMagic
	{
		/// <summary>
		/// Subtracts the full maximum HP without consulting modifiers and always records a death,
		/// though peculiarities hear of the HP change first.
		/// </summary>
		public OnHitKillMagic(BattleAI ai, _MAGICDATA_ magicdata, int ruleIndex, Battler attacker, Battler defender)
			: base(ai, magicdata, ruleIndex, attacker, defender)
		{
            defender.AddHP(-defender.MaxHP);
            m_AI.CreateHPResult(defender, -defender.MaxHP, false, (float)defender.HP / (float)defender.MaxHP, 0);
			foreach (BasePecul pecul in m_AI.m_Peculs)
			{
                pecul.OnHPChange(defender, -defender.MaxHP, defender.HP, defender.MaxHP);
			}
			m_AI.CreateDeadResult(defender);
		}
	}

	/// <summary>
	/// Base of the battle-wide rules. m_Condition links to the previously created peculiarity, so
	/// OnCondition holds only when the whole chain up to this one holds.
	/// </summary>
	protected class BasePecul
	{
		public _PECULIARITYDATA_ m_PeculData;
		public int m_nRuleIndex;
		public BattleAI m_AI;
		public BasePecul m_Condition;

		public BasePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
		{
			m_AI = ai;
			m_PeculData = peculData;
			m_nRuleIndex = index;
			m_Condition = condition;
		}

		public virtual void OnAction()
		{ }
		public virtual void OnCast(Battler attacker, _MAGICDATA_ magicdata)
		{ }
		public virtual void OnCalc(Battler battler)
		{ }
		public virtual void OnHit(Battler attacker, Battler defender, long input, ref long output)
		{ }
		public virtual void OnHPChange(Battler defender, long delta, long pre, long max)
		{ }
		public virtual void OnEliminate(HashSet<int> eliminate)
		{ }
		public virtual void OnReborn(long max)
		{ }
		public virtual bool OnCondition()
		{
			return m_Condition == null || m_Condition.OnCondition();
		}
		/// <summary>
		/// func 0..5 selects !=, ==, &lt;, &gt;, &lt;= or &gt;=, comparing x with y; any other
		/// value counts as true.
		/// </summary>
		public static bool Compare(int func, long x, long y)
		{
			if (func == 0)
			{
				return x != y;
			}
			else if (func == 1)
			{
				return x == y;
			}
			else if (func == 2)
			{
				return x < y;
			}
			else if (func == 3)
			{
				return x > y;
			}
			else if (func == 4)
			{
				return x <= y;
			}
			else if (func == 5)
			{
				return x >= y;
			}
			return true;
		}
	}

	/// <summary>
	/// Scales a hero's max HP, ATK and resume by the percentages in nParam[,0..2]. A value of 0 or
	/// less leaves that stat alone, and 0 for cType or cElement accepts any hero. ATK 400 with 150
	/// becomes 600.
	/// </summary>
	protected class AttrRatePecul : BasePecul
	{
		public AttrRatePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{ }

		public override void OnCalc(Battler battler)
		{
			if (!(battler is HeroBattler))
			{
				return;
			}
			else if (m_Condition != null && !m_Condition.OnCondition())
			{
				return;
			}
			else if (m_PeculData.cType != 0 && m_PeculData.cType != battler.m_Type)
			{
				return;
			}
			else if (m_PeculData.cElement != 0 && m_PeculData.cElement != battler.m_Element)
			{
				return;
			}
			if (m_PeculData.nParam[m_nRuleIndex, 0] > 0)
			{
				battler.m_CalcAttr.nMaxHP = battler.m_CalcAttr.nMaxHP * m_PeculData.nParam[m_nRuleIndex, 0] / 100;
			}
			if (m_PeculData.nParam[m_nRuleIndex, 1] > 0)
			{
				battler.m_CalcAttr.nATK = battler.m_CalcAttr.nATK * m_PeculData.nParam[m_nRuleIndex, 1] / 100;
			}
			if (m_PeculData.nParam[m_nRuleIndex, 2] > 0)
			{
				battler.m_CalcAttr.nResume = battler.m_CalcAttr.nResume * m_PeculData.nParam[m_nRuleIndex, 2] / 100;
			}
		}
	}

    /// <summary>
    /// The PVP counterpart of AttrRatePecul, applied to PVP battlers instead of heroes.
    /// </summary>
    protected class PVPAttrRatePecul : BasePecul
    {
        public PVPAttrRatePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
            : base(ai, peculData, index, condition)
        { }

        public override void OnCalc(Battler battler)
        {
            if (!(battler is PVPBattler))
            {
                return;
            }
            else if (m_Condition != null && !m_Condition.OnCondition())
            {
                return;
            }
            else if (m_PeculData.cType != 0 && m_PeculData.cType != battler.m_Type)
            {
                return;
            }
            else if (m_PeculData.cElement != 0 && m_PeculData.cElement != battler.m_Element)
            {
                return;
            }
            if (m_PeculData.nParam[m_nRuleIndex, 0] > 0)
            {
                battler.m_CalcAttr.nMaxHP = battler.m_CalcAttr.nMaxHP * m_PeculData.nParam[m_nRuleIndex, 0] / 100;
            }
            if (m_PeculData.nParam[m_nRuleIndex, 1] > 0)
            {
                battler.m_CalcAttr.nATK = battler.m_CalcAttr.nATK * m_PeculData.nParam[m_nRuleIndex, 1] / 100;
            }
            if (m_PeculData.nParam[m_nRuleIndex, 2] > 0)
            {
                battler.m_CalcAttr.nResume = battler.m_CalcAttr.nResume * m_PeculData.nParam[m_nRuleIndex, 2] / 100;
            }
        }
    }

    /// <summary>
    /// HP threshold condition. m_NextCond follows HP changes, but OnCondition reports m_Cond, which
    /// takes the new value only on the next cast or attribute calc. Because this object comes
    /// before its dependents in m_Peculs, its OnCalc runs first in each CalcAttr.
    /// </summary>
    protected class CondHPPecul : BasePecul
	{
		protected bool m_Cond;
		protected bool m_NextCond;

		public CondHPPecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{
			// Starts by treating HP as 100 and comparing it with nParam[,1] alone, as if at full
			// health; the flat nParam[,2] is not used here.
			m_Cond = m_NextCond = BasePecul.Compare(peculData.nParam[m_nRuleIndex, 0], 100, peculData.nParam[m_nRuleIndex, 1]);
		}

        public override void OnCast(Battler attacker, _MAGICDATA_ magicdata)
        {
            m_Cond = m_NextCond;
        }

        public override void OnCalc(Battler battler)
		{
			m_Cond = m_NextCond;
		}

		public override void OnHPChange(Battler defender, long delta, long now, long max)
		{
			if (!(defender is HeroBattler))
			{
				return;
			}
            // Threshold is max * nParam[,1] / 100 + nParam[,2]. With func 2 (<), 30 and 0 and a
            // max of 1000, it holds while HP is below 300. A change marks heroes stale so their
            // next calc latches and applies it.
            m_NextCond = BasePecul.Compare(m_PeculData.nParam[m_nRuleIndex, 0], now, max * m_PeculData.nParam[m_nRuleIndex, 1] / 100 + m_PeculData.nParam[m_nRuleIndex, 2]);
			if (m_NextCond != m_Cond)
			{
				foreach (Battler battler in m_AI.m_Battlers)
				{
					if (battler != null && (battler is HeroBattler))
					{
						battler.m_bNeedCalc = true;
					}
				}
			}
		}

        /// <summary>
        /// After a reborn the pool is full, so the condition is re-evaluated at max and latched at
        /// once.
        /// </summary>
        public override void OnReborn(long max)
        {
            m_NextCond = BasePecul.Compare(m_PeculData.nParam[m_nRuleIndex, 0], max, max * m_PeculData.nParam[m_nRuleIndex, 1] / 100 + m_PeculData.nParam[m_nRuleIndex, 2]);
            if (m_NextCond != m_Cond)
            {
                foreach (Battler battler in m_AI.m_Battlers)
                {
                    if (battler != null && (battler is HeroBattler))
                    {
                        battler.m_bNeedCalc = true;
                    }
                }
            }
            m_Cond = m_NextCond;
        }

        public override bool OnCondition()
		{
			if (!base.OnCondition())
			{
				return false;
			}
			return m_Cond;
		}
	}

    /// <summary>
    /// The PVP counterpart of CondHPPecul, watching PVP battlers instead of heroes.
    /// </summary>
    protected class PVPCondHPPecul : BasePecul
    {
        protected bool m_Cond;
        protected bool m_NextCond;

        public PVPCondHPPecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
            : base(ai, peculData, index, condition)
        {
            m_Cond = m_NextCond = BasePecul.Compare(peculData.nParam[m_nRuleIndex, 0], 100, peculData.nParam[m_nRuleIndex, 1]);
        }

        public override void OnCast(Battler attacker, _MAGICDATA_ magicdata)
        {
            m_Cond = m_NextCond;
        }

        public override void OnCalc(Battler battler)
        {
            m_Cond = m_NextCond;
        }

        public override void OnHPChange(Battler defender, long delta, long now, long max)
        {
            if (!(defender is PVPBattler))
            {
                return;
            }
            m_NextCond = BasePecul.Compare(m_PeculData.nParam[m_nRuleIndex, 0], now, max * m_PeculData.nParam[m_nRuleIndex, 1] / 100 + m_PeculData.nParam[m_nRuleIndex, 2]);
            if (m_NextCond != m_Cond)
            {
                foreach (Battler battler in m_AI.m_Battlers)
                {
                    if (battler != null && (battler is PVPBattler))
                    {
                        battler.m_bNeedCalc = true;
                    }
                }
            }
        }

        public override void OnReborn(long max)
        {
            m_NextCond = BasePecul.Compare(m_PeculData.nParam[m_nRuleIndex, 0], max, max * m_PeculData.nParam[m_nRuleIndex, 1] / 100 + m_PeculData.nParam[m_nRuleIndex, 2]);
            if (m_NextCond != m_Cond)
            {
                foreach (Battler battler in m_AI.m_Battlers)
                {
                    if (battler != null && (battler is PVPBattler))
                    {
                        battler.m_bNeedCalc = true;
                    }
                }
            }
            m_Cond = m_NextCond;
        }

        public override bool OnCondition()
        {
            if (!base.OnCondition())
            {
                return false;
            }
            return m_Cond;
        }
    }

    protected class ReducePecul : BasePecul
	{
		public ReducePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{ }

		/// <summary>
		/// Cuts damage that heroes take, optionally only from attackers of type cType or element
		/// cElement. The formula is the same as ReduceMagic: -400 with 25 and 10 becomes -290.
		/// </summary>
		public override void OnHit(Battler attacker, Battler defender, long input, ref long output)
		{
			if (!(defender is HeroBattler))
			{
				return;
			}
			else if (m_Condition != null && !m_Condition.OnCondition())
			{
				return;
			}
			else if (m_PeculData.cType != 0 && m_PeculData.cType != attacker.m_Type)
			{
				return;
			}
			else if (m_PeculData.cElement != 0 && m_PeculData.cElement != attacker.m_Element)
			{
				return;
			}
			if (input < 0)
			{
				output = output - input * m_PeculData.nParam[m_nRuleIndex, 0] / 100;
				output = output + m_PeculData.nParam[m_nRuleIndex, 1];
			}
		}
	}

	/// <summary>
	/// The PVP counterpart of ReducePecul, protecting PVP battlers instead.
	/// </summary>
	protected class PVPReducePecul : BasePecul
	{
		public PVPReducePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{ }

        public override void OnHit(Battler attacker, Battler defender, long input, ref long output)
        {
            if (!(defender is PVPBattler))
            {
                return;
            }
            else if (m_Condition != null && !m_Condition.OnCondition())
            {
                return;
            }
            else if (m_PeculData.cType != 0 && m_PeculData.cType != attacker.m_Type)
            {
                return;
            }
            else if (m_PeculData.cElement != 0 && m_PeculData.cElement != attacker.m_Element)
            {
                return;
            }
            if (input < 0)
            {
                output = output - input * m_PeculData.nParam[m_nRuleIndex, 0] / 100;
                output = output + m_PeculData.nParam[m_nRuleIndex, 1];
            }
        }
    }

    protected class AvoidDeadPecul : BasePecul
	{
		protected int m_Count;

		public AvoidDeadPecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{ }

		/// <summary>
		/// Saves the pool when a hero's HP reaches zero, restoring nParam[,0] percent of max plus
		/// nParam[,1]. A positive nParam[,2] caps the saves: with 1, the first death is saved and
		/// the second is not, because the count reaches 2. Hero death records already logged are
		/// removed.
		/// </summary>
		public override void OnHPChange(Battler defender, long delta, long now, long max)
		{
			if (!(defender is HeroBattler))
			{
				return;
			}
			else if (m_Condition != null && !m_Condition.OnCondition())
			{
				return;
			}
			else if (now > 0)
			{
				return;
			}
			else if (m_PeculData.nParam[m_nRuleIndex, 2] > 0)
			{
				if (++m_Count > m_PeculData.nParam[m_nRuleIndex, 2])
				{
					return;
				}
			}
			for (int i = 0; i < m_AI.m_ActionResules.Count; ++i)
			{
				if (m_AI.m_ActionResules[i] is DeadResult && m_AI.m_Battlers[m_AI.m_ActionResules[i].owner] is HeroBattler)
				{
					m_AI.m_ActionResules.RemoveAt(i--);
				}
			}
			m_AI.m_HerosHP = m_PeculData.nParam[m_nRuleIndex, 0] * m_AI.m_HerosMaxHP / 100 + m_PeculData.nParam[m_nRuleIndex, 1];
			// The record's delta is a fixed 1, not the amount restored.
			m_AI.CreateHPResult(defender, 1, false, (float)m_AI.m_HerosHP / (float)m_AI.m_HerosMaxHP, 0);
		}
	}

    /// <summary>
    /// PVP counterpart; it adds the difference needed to reach the restored HP, since PVP battlers
    /// keep their own HP.
    /// </summary>
    protected class PVPAvoidDeadPecul : BasePecul
    {
        protected int m_Count;

        public PVPAvoidDeadPecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
            : base(ai, peculData, index, condition)
        { }

        public override void OnHPChange(Battler defender, long delta, long now, long max)
        {
            if (!(defender is PVPBattler))
            {
                return;
            }
            else if (m_Condition != null && !m_Condition.OnCondition())
            {
                return;
            }
            else if (now > 0)
            {
                return;
            }
            else if (m_PeculData.nParam[m_nRuleIndex, 2] > 0)
            {
                if (++m_Count > m_PeculData.nParam[m_nRuleIndex, 2])
                {
                    return;
                }
            }
            for (int i = 0; i < m_AI.m_ActionResules.Count; ++i)
            {
                if (m_AI.m_ActionResules[i] is DeadResult && m_AI.m_Battlers[m_AI.m_ActionResules[i].owner] is PVPBattler)
                {
                    m_AI.m_ActionResules.RemoveAt(i--);
                }
            }
            defender.AddHP(m_PeculData.nParam[m_nRuleIndex, 0] * max / 100 + m_PeculData.nParam[m_nRuleIndex, 1] - now);
            m_AI.CreateHPResult(defender, 1, false, (float)defender.HP / (float)max, 0);
        }
    }

    /// <summary>
    /// Tracks how many cells the last elimination removed; a hero's non-normal cast resets that to
    /// 0. The condition is Compare(nParam[,0], count, nParam[,1]), and unlike CondHPPecul it takes
    /// effect at once, marking heroes stale whenever it flips.
    /// </summary>
    protected class CondEliminatePecul : BasePecul
	{
		protected int m_Eliminate;
		protected bool m_Cond;

		public CondEliminatePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{ }

		public override void OnCast(Battler attacker, _MAGICDATA_ magicdata)
		{
			if (!(attacker is HeroBattler))
			{
				return;
			}
			if (!magicdata.IsNormal())
			{
				m_Eliminate = 0;
			}
			if (m_Cond != BasePecul.Compare(m_PeculData.nParam[m_nRuleIndex, 0], m_Eliminate, m_PeculData.nParam[m_nRuleIndex, 1]))
			{
				m_Cond = !m_Cond;
				foreach (Battler battler in m_AI.m_Battlers)
				{
					if (battler is HeroBattler)
					{
						battler.m_bNeedCalc = true;
					}
				}
			}
		}

		public override void OnEliminate(HashSet<int> eliminate)
		{
			m_Eliminate = eliminate.Count;
			if (m_Cond != BasePecul.Compare(m_PeculData.nParam[m_nRuleIndex, 0], m_Eliminate, m_PeculData.nParam[m_nRuleIndex, 1]))
			{
				m_Cond = !m_Cond;
				foreach (Battler battler in m_AI.m_Battlers)
				{
					if (battler is HeroBattler)
					{
						battler.m_bNeedCalc = true;
					}
				}
			}
		}

		public override bool OnCondition()
		{
			if (!base.OnCondition())
			{
				return false;
			}
			return m_Cond;
		}
	}

	/// <summary>
	/// Rewrites grid runes on each OnAction while its condition chain holds. It chooses cells like
	/// ChangeMagic, with the kind mask in nParam[,0], destination kinds in nParam[,1] and the cell
	/// cap in nParam[,2].
	/// </summary>
	protected class ChangePecul : BasePecul
	{
		protected List<int> m_DestRunes = new List<int>();

		public ChangePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{
			for (int i = 1; i <= 6; ++i)
			{
				if ((m_PeculData.nParam[m_nRuleIndex, 1] & (1 << (i - 1))) != 0)
				{
					m_DestRunes.Add(i);
				}
			}
		}

		public override void OnAction()
		{
			if (m_DestRunes.Count <= 0)
			{
				return;
			}
			else if (m_Condition != null && !m_Condition.OnCondition())
			{
				return;
			}
			List<int> ints;
			if (m_PeculData.nParam[m_nRuleIndex, 0] == 0)
			{
				ints = GetRandomTargets();
			}
			else
			{
				ints = GetMaskTargets();
			}
			if (m_PeculData.nParam[m_nRuleIndex, 2] > 0 && ints.Count > m_PeculData.nParam[m_nRuleIndex, 2])
			{
				for (int i = 0; i < m_PeculData.nParam[m_nRuleIndex, 2]; ++i)
				{
					int x = TELRELIN.Utility.GetRandomInt(m_AI.m_Random, ints.Count);
					int tries = ints[x];
					ints[x] = ints[i];
					ints[i] = tries;
				}
				ints.RemoveRange(m_PeculData.nParam[m_nRuleIndex, 2], ints.Count - m_PeculData.nParam[m_nRuleIndex, 2]);
			}
			foreach (int i in ints)
			{
				m_AI.m_Runes[i] = m_DestRunes[TELRELIN.Utility.GetRandomInt(m_AI.m_Random, m_DestRunes.Count)];
			}
			if (ints.Count > 0)
			{
				m_AI.CreateRuneResult(ints, null);
			}
		}

		private List<int> GetRandomTargets()
		{
			SortedList<int, List<int>> src = new SortedList<int, List<int>>();
			for (int i = 0; i < 9; ++i)
			{
				List<int> ints;
				if (!src.TryGetValue(m_AI.m_Runes[i], out ints))
				{
					ints = new List<int>();
					src.Add(m_AI.m_Runes[i], ints);
				}
				ints.Add(i);
			}
			return src.Values[TELRELIN.Utility.GetRandomInt(m_AI.m_Random, src.Count)];
		}

		private List<int> GetMaskTargets()
		{
			List<int> targets = new List<int>();
			for (int i = 0; i < 9; ++i)
			{
				if ((m_PeculData.nParam[m_nRuleIndex, 0] & (1 << (m_AI.m_Runes[i] - 1))) != 0)
				{
					targets.Add(i);
				}
			}
			return targets;
		}
	}

	protected class ResumePecul : BasePecul
	{
		public ResumePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{ }

		/// <summary>
		/// Regenerates the battler in slot 0 by nResume * nParam[,0] / 100 each action. The record
		/// and notices are made only when HP actually changed.
		/// </summary>
		public override void OnAction()
		{
			Battler battler = m_AI.m_Battlers[0];
			if (battler.HP <= 0)
			{
				return;
			}
			long value = battler.m_CalcAttr.nResume * m_PeculData.nParam[m_nRuleIndex, 0] / 100;
			if (battler.AddHP(value) != battler.HP)
			{
				m_AI.CreateHPResult(battler, value, false, (float)battler.HP / (float)battler.MaxHP, 0);
				foreach (BasePecul i in m_AI.m_Peculs)
				{
                    i.OnHPChange(battler, value, battler.HP, battler.MaxHP);
				}
			}
			if (battler.HP <= 0)
			{
				m_AI.CreateDeadResult(battler);
			}
		}
	}

    protected class PVPResumePecul : BasePecul
    {
        public PVPResumePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
            : base(ai, peculData, index, condition)
        { }

        /// <summary>
        /// Regenerates the battler in slot heros.Length + 1, and only when that slot exists and
        /// holds a living battler.
        /// </summary>
        public override void OnAction()
        {
            Battler battler = null;
            if (m_AI.m_Protocol.heros.Length + 1 < m_AI.m_Battlers.Length)
            {
                battler = m_AI.m_Battlers[m_AI.m_Protocol.heros.Length +1 ];
            }
            else
            {
                return;
            }
            if (battler == null || battler.HP <= 0)
            {
                return;
            }
            long value = battler.m_CalcAttr.nResume * m_PeculData.nParam[m_nRuleIndex, 0] / 100;
            if (battler.AddHP(value) != battler.HP)
            {
                m_AI.CreateHPResult(battler, value, false, (float)battler.HP / (float)battler.MaxHP, 0);
                foreach (BasePecul i in m_AI.m_Peculs)
                {
                    i.OnHPChange(battler, value, battler.HP, battler.MaxHP);
                }
            }
            if (battler.HP <= 0)
            {
                m_AI.CreateDeadResult(battler);
            }
        }
    }

    protected class GainPecul : BasePecul
	{
		/// <summary>
		/// Applies once at creation, scaling money and experience by nParam[,0] and nParam[,1]
		/// percent if its condition chain holds then: money 300 with 150 becomes 450. Later changes
		/// to the condition have no effect.
		/// </summary>
		public GainPecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{
			if (m_Condition != null && !m_Condition.OnCondition())
			{
				return;
			}
			ai.m_GainMoney = ai.m_GainMoney * m_PeculData.nParam[m_nRuleIndex, 0] / 100;
			ai.m_GainExp = ai.m_GainExp * m_PeculData.nParam[m_nRuleIndex, 1] / 100;
		}
	}

	protected class CondHeroElementPecul : BasePecul
	{
		protected bool m_Cond;

		/// <summary>
		/// Holds when every nonzero element in nParam[,0..2] appears among the protocol's heroes; a
		/// zero entry is not required. The result is fixed at creation.
		/// </summary>
		public CondHeroElementPecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{
			HashSet<int> elements = new HashSet<int>();
			foreach (DB_HERO_DATA hero in ai.m_Protocol.heros)
			{
				elements.Add((int)hero.element);
			}
			m_Cond = true;
			if (peculData.nParam[m_nRuleIndex, 0] != 0 && !elements.Contains(peculData.nParam[m_nRuleIndex, 0]))
			{
				m_Cond = false;
			}
			if (peculData.nParam[m_nRuleIndex, 1] != 0 && !elements.Contains(peculData.nParam[m_nRuleIndex, 1]))
			{
				m_Cond = false;
			}
			if (peculData.nParam[m_nRuleIndex, 2] != 0 && !elements.Contains(peculData.nParam[m_nRuleIndex, 2]))
			{
				m_Cond = false;
			}
		}

		public override bool OnCondition()
		{
			if (!base.OnCondition())
			{
				return false;
			}
			return m_Cond;
		}
	}

    protected class PVPCondHeroElementPecul : BasePecul
    {
        protected bool m_Cond;

        public PVPCondHeroElementPecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
            : base(ai, peculData, index, condition)
        {
            // The defending team comes from the protocol's param string with '#' turned into ','.
            // Entries with uniqID 0 are ignored.
            HashSet<int> elements = new HashSet<int>();
            DB_PVP_DATA pvp = new DB_PVP_DATA();
            pvp.Parse(ai.m_Protocol.param.Replace("#",","));
            foreach (DB_HERO_DATA hero in pvp.DefTeams)
            {
                if (hero.uniqID != 0)
                {
                    elements.Add((int)hero.element);
                }
            }
            m_Cond = true;
            if (peculData.nParam[m_nRuleIndex, 0] != 0 && !elements.Contains(peculData.nParam[m_nRuleIndex, 0]))
            {
                m_Cond = false;
            }
            if (peculData.nParam[m_nRuleIndex, 1] != 0 && !elements.Contains(peculData.nParam[m_nRuleIndex, 1]))
            {
                m_Cond = false;
            }
            if (peculData.nParam[m_nRuleIndex, 2] != 0 && !elements.Contains(peculData.nParam[m_nRuleIndex, 2]))
            {
                m_Cond = false;
            }
        }

        public override bool OnCondition()
        {
            if (!base.OnCondition())
            {
                return false;
            }
            return m_Cond;
        }
    }

    protected class CondHeroTypePecul : BasePecul
	{
		protected bool m_Cond;

		/// <summary>
		/// Same rule as the element condition but over hero types, fixed at creation.
		/// </summary>
		public CondHeroTypePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
			: base(ai, peculData, index, condition)
		{
			HashSet<int> types = new HashSet<int>();
			foreach (DB_HERO_DATA hero in ai.m_Protocol.heros)
			{
				types.Add((int)hero.type);
			}
			m_Cond = true;
			if (peculData.nParam[m_nRuleIndex, 0] != 0 && !types.Contains(peculData.nParam[m_nRuleIndex, 0]))
			{
				m_Cond = false;
			}
			if (peculData.nParam[m_nRuleIndex, 1] != 0 && !types.Contains(peculData.nParam[m_nRuleIndex, 1]))
			{
				m_Cond = false;
			}
			if (peculData.nParam[m_nRuleIndex, 2] != 0 && !types.Contains(peculData.nParam[m_nRuleIndex, 2]))
			{
				m_Cond = false;
			}
		}

		public override bool OnCondition()
		{
			if (!base.OnCondition())
			{
				return false;
			}
			return m_Cond;
		}
	}

    protected class PVPCondHeroTypePecul : BasePecul
    {
        protected bool m_Cond;

        public PVPCondHeroTypePecul(BattleAI ai, _PECULIARITYDATA_ peculData, int index, BasePecul condition)
            : base(ai, peculData, index, condition)
        {
            // Reads the defending team's types from param as the PVP element condition does,
            // skipping entries with uniqID 0.
            HashSet<int> types = new HashSet<int>();
            DB_PVP_DATA pvp = new DB_PVP_DATA();
            pvp.Parse(ai.m_Protocol.param.Replace("#", ","));
            foreach (DB_HERO_DATA hero in pvp.DefTeams)
            {
                if (hero.uniqID != 0)
                {
                    types.Add((int)hero.type);
                }
            }
            m_Cond = true;
            if (peculData.nParam[m_nRuleIndex, 0] != 0 && !types.Contains(peculData.nParam[m_nRuleIndex, 0]))
            {
                m_Cond = false;
            }
            if (peculData.nParam[m_nRuleIndex, 1] != 0 && !types.Contains(peculData.nParam[m_nRuleIndex, 1]))
            {
                m_Cond = false;
            }
            if (peculData.nParam[m_nRuleIndex, 2] != 0 && !types.Contains(peculData.nParam[m_nRuleIndex, 2]))
            {
                m_Cond = false;
            }
        }

        public override bool OnCondition()
        {
            if (!base.OnCondition())
            {
                return false;
            }
            return m_Cond;
        }
    }


    /// <summary>
    /// Base result record: owner is the slot index of the battler concerned and name its display
    /// name. Rune, limit and snapshot records leave them at their defaults.
    /// </summary>
    public class ActionResult
	{
		public int owner;
		public string name;
	}

	public class AttackResult : ActionResult
	{
		public _MAGICDATA_ magicdata;
		public uint effect;
		public List<int> defenders;

		public override string ToString()
		{
			string ret = name + " attack " + magicdata.pName + "(" + magicdata.id + ") to ";
			foreach (int i in defenders)
			{
				ret += i + ", ";
			}
			return ret;
		}
	}

	public class MissResult : ActionResult
	{
		public override string ToString()
		{
			return name + " miss";
		}
	}

	/// <summary>
	/// delta is the signed HP change, negative for damage, and rate the HP fraction after it. hit
	/// is the hit number within a multi-hit attack, starting at 0.
	/// </summary>
	public class HPResult : ActionResult
	{
		public long delta;
		public bool critical;
		public float rate;
		public int hit;

		public override string ToString()
		{
			return name + " jump " + delta;
		}
	}

	public class HurtResult : ActionResult
	{
		public override string ToString()
		{
			return name + " hurt";
		}
	}

	public class DeadResult : ActionResult
	{
		public override string ToString()
		{
			return name + " dead";
		}
	}

	public class RebornResult : ActionResult
	{
		public override string ToString()
		{
			return name + " reborn";
		}
	}

	/// <summary>
	/// Summary of a battler's magics at the moment it was built. Atk and Def hold the net buff
	/// deltas, and the Round fields hold the longest positive and negative attack and defence
	/// durations.
	/// </summary>
	public class BuffResult : ActionResult
	{
		static BuffResult g_Empty;
		public List<_MAGICDATA_> magicdatas;
		public int Atk;
		public int PosAtkRound;
		public int NegAtkRound;
		public int Def;
		public int PosDefRound;
		public int NegDefRound;
		public bool Seal;
		public bool Reduce;
		public bool ResistUp;

		/// <summary>
		/// Built on first use and shared after that; magicdatas stays null in this instance.
		/// </summary>
		public static BuffResult Empty
        {
            get
            {
				if (g_Empty == null)
				{
                    g_Empty = new BuffResult();
                    g_Empty.Atk = 0;
                    g_Empty.PosAtkRound = 0;
                    g_Empty.NegAtkRound = 0;
                    g_Empty.Def = 0;
                    g_Empty.PosDefRound = 0;
                    g_Empty.NegDefRound = 0;
                    g_Empty.Seal = false;
                    g_Empty.Reduce = false;
                    g_Empty.ResistUp = false;
				}
                return g_Empty;
            }
        }

		public override string ToString()
		{
			string ret = name + " buff ";
			foreach (_MAGICDATA_ i in magicdatas)
			{
				ret += i.pName + ", ";
			}
			return ret;
		}
	}

	/// <summary>
	/// Rune kinds stored in board cells, with 0 for an empty cell. NUM equals GRAY, so loops from 1
	/// to NUM cover every kind.
	/// </summary>
	public enum Rune
	{
		SUN = 1,
		MONTH = 2,
		STAR = 3,
		HEAL = 4,
		COLOR = 5,
		GRAY = 6,
		NUM = 6
	}

	/// <summary>
	/// runes and multiply are copies of the 12-cell board and multipliers. targets lists the cells
	/// just rewritten, or is null after a refill.
	/// </summary>
	public class RuneResult : ActionResult
	{
		public int[] runes;
		public List<int> targets;
		public int[] multiply;

		public override string ToString()
		{
			string ret = "rune ";
			foreach (int i in runes)
			{
				ret += i + ", ";
			}
			return ret;
		}
	}

	public class LimitResult : ActionResult
	{
		public int limit;

		public override string ToString()
		{
			return "limit " + limit;
		}
	}

	public class ShieldResult : ActionResult
	{
		public int[] shields;

		public override string ToString()
		{
			string ret = name + " shield ";
			for (int i = 0; i < shields.Length; ++i)
			{
				ret += shields[i] + ", ";
			}
			return ret;
		}
	}

	public class PuzzleResult : ActionResult
	{
		public _MAGICDATA_ magicdata;

		public override string ToString()
		{
			return name + " puzzle " + magicdata.pName;
		}
	}

	public class DropResult : ActionResult
	{
		public _HERODATA_ herodata;
		public _ITEMDATA_ itemdata;
		public byte rank;

		public override string ToString()
		{
			string ret = name + "drop ";
			if (herodata != null)
			{
				ret += herodata.pName + "(" + herodata.id + "," + rank + "),";
			}
			if (itemdata != null)
			{
				ret += itemdata.pName + "(" + itemdata.id + ")";
			}
			return ret;
		}
	}

	/// <summary>
	/// DEUCE means both sides still have living battlers.
	/// </summary>
	public enum Winner
	{
		DEUCE,
		MONSTER,
		HERO,
	}

	/// <summary>
	/// Arrays indexed by slot minus the hero count; empty until filled.
	/// </summary>
	public class MonsterResult : ActionResult
	{
		public _MONSTERDATA_[] monsterDatas = new _MONSTERDATA_[0];
		public byte[] types = new byte[0];
		public byte[] elements = new byte[0];

		public override string ToString()
		{
			string ret = "monster ";
			foreach (_MONSTERDATA_ i in monsterDatas)
			{
				if (i != null)
				{
					ret += i.pName + "(" + i.id + "), ";
				}
			}
			return ret;
		}
	}

	public class BonusLinkResult : ActionResult
	{
		public uint[] BonusLinks;

		public override string ToString()
		{
			string ret = name + " bonus_link ";
			for (int i = 0; i < BonusLinks.Length; ++i)
			{
				ret += BonusLinks[i] + ", ";
			}
			return ret;
		}
	}

	protected delegate List<Battler> RangeFunc(Battler attacker);//选择攻击范围的方法
}

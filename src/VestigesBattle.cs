/*
 * Runs a wave-based battle as coroutines that emit batches of action results. Heroes fill the
 * first slots of m_Battlers and each wave's monsters fill the slots after them. The constructor
 * builds the first wave, the rune board and the hero battlers. The coroutines then apply puzzle
 * magic, casts, buffs and peculiarities, yielding whenever m_ActionResules holds entries and
 * clearing it afterwards, and start the next wave when heroes win. Subclasses alter waves, drops,
 * runes and coefficients, or field a defending team for PVP. The base constructor calls virtual
 * CreateMonsterResult and CreateRuneResult, so overrides run before subclass constructor bodies.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using Ionic.Zlib;
using TELRELIN;
using TELRELIN.GameData;
using TELRELIN.Network.Protocols.GameClient.GameServer;

public class VestigesBattle : BattleAI
{
	public VestigesBattle(_VESTIGESDATA_ vestigesData, _POINTDATA_ pointData, M2C_CreateBattle protocol) : base (vestigesData, pointData, protocol)
	{
		// Slots 0 to heros.Length-1 hold heroes and the next three hold monsters; with 4 heroes,
		// monsters use slots 4 to 6.
		m_Battlers = new Battler[protocol.heros.Length + 3];
		// The first wave is created before any hero battler exists, so monster buff casts made
		// inside it run while the hero slots are still null.
		CreateMonsterResult(GetMonsterDatas());
		CreateRuneResult(null, null);
		
		SetBonusLink();
		
		List<uint> heroIDs = new List<uint>();
		for (int i = 0; i < protocol.heros.Length; ++ i)
		{
			if (!protocol.heros[i].IsFriendLeader() && !heroIDs.Contains(protocol.heros[i].heroID))
			{
				heroIDs.Add(protocol.heros[i].heroID);
			}
			// A peculiarity is created from the first hero and from every friend leader, each with
			// argument 1.
			if (i == 0 || protocol.heros[i].IsFriendLeader())
			{
				CreatePeculiarity(protocol.heros[i].PeculiarityData, 1);
			}
		}

		m_HerosMaxHP = 0;
		for (int i = 0; i < protocol.heros.Length; ++ i)
		{
			if (protocol.heros[i] == null) continue;
			HeroBattler battler = new HeroBattler();
			m_Battlers[i] = battler;
			battler.m_AI = this;
			battler.m_Hero = protocol.heros[i];
			battler.m_nIndex = i;
			// A hero with no matching feeling entry keeps its base Attr; otherwise Attr is scaled
			// by 1 + feeling[i] / 100.
			battler.m_InitAttr = i >= protocol.feeling.Length ? protocol.heros[i].Attr : protocol.heros[i].Attr * (1 + protocol.feeling[i] / 100);
			battler.m_Element = protocol.heros[i].element;
			battler.m_Type = protocol.heros[i].type;
			// The cooldown is set to the current Action count plus the magic's CD, and heroes
			// without magic data get int.MaxValue.
			battler.m_Cooldown = protocol.heros[i].MagicData != null ? Action + protocol.heros[i].MagicData.nCD : int.MaxValue;
			battler.CalcAttr();
			// Party max HP is the sum of each hero's calculated max HP, and current HP starts
			// equal to it.
			m_HerosMaxHP += battler.m_CalcAttr.nMaxHP;
		}
		m_HerosHP = m_HerosMaxHP;
	}

	protected virtual _MONSTERDATA_[] GetMonsterDatas()
	{
		// m_Round is 1-based, so round 1 reads nRound[0] as the number of monster slots.
		_MONSTERDATA_[] monsterDatas = new _MONSTERDATA_[m_PointData.nRound[m_Round - 1]];

		int index = 0;
		if (Boss)
		{
			for (int i = 0; i < m_PointData.uBoss.Length && index < monsterDatas.Length; ++ i)
			{
				monsterDatas[index ++] = _GAMEDATA_<uint, _MONSTERDATA_>.GetData(m_PointData.uBoss[i]);
			}
		}
		else if (m_Round == m_PointData.nRound.Length / 2 + 1)
		{
			// Chiefs appear only in the middle round: with 5 rounds that is 5 / 2 + 1 = 3.
			for (int i = 0; i < m_PointData.uChief.Length && index < monsterDatas.Length; ++ i)
			{
				monsterDatas[index ++] = _GAMEDATA_<uint, _MONSTERDATA_>.GetData(m_PointData.uChief[i]);
			}
		}

		// Waves with fewer than three slots keep special monsters where they were placed.
		if (monsterDatas.Length < 3)
		{
		}
		else if (index == 1)
		{
			// With three or more slots, a lone boss or chief moves to slot 1 and a pair goes to
			// slots 0 and 2, so [c1, c2, null] becomes [c1, null, c2]; the gaps are filled
			// randomly below.
			monsterDatas[1] = monsterDatas[0];
			monsterDatas[0] = null;
		}
		else if (index == 2)
		{
			monsterDatas[2] = monsterDatas[1];
			monsterDatas[1] = null;
		}

		for (int i = 0; i < monsterDatas.Length; ++ i)
		{
			if (monsterDatas[i] == null)
			{
				// Each free slot draws an index into uMonster, weighted by nProb.
				monsterDatas[i] = _GAMEDATA_<uint, _MONSTERDATA_>.GetData(m_PointData.uMonster[Utility.CumulativeDistribution(m_Random, m_PointData.nProb)]);
			}
		}

		if (monsterDatas.Length == 1)
		{
			// A one-monster wave is widened to three entries with the monster in the middle slot.
			return new[] {null, monsterDatas[0], null};
		}

		return monsterDatas;
	}

	protected virtual MonsterResult CreateMonsterResult(_MONSTERDATA_[] monsterDatas)
	{
		MonsterResult result = new MonsterResult();
		result.monsterDatas = monsterDatas;
		// types and elements run parallel to monsterDatas; null entries keep 0.
		result.types = new byte[monsterDatas.Length];
		result.elements = new byte[monsterDatas.Length];

		for (int i = 0; i < monsterDatas.Length; ++ i)
		{
			if (monsterDatas[i] == null)
			{
				// An empty position clears its battler slot so that a previous wave's monster does
				// not remain.
				m_Battlers[m_Protocol.heros.Length + i] = null;
				continue;
			}
			if (monsterDatas[i].nType.Length > 0)
			{
				result.types[i] = (byte)monsterDatas[i].nType[Utility.GetRandomInt(m_Random, monsterDatas[i].nType.Length)];
			}
			else
			{
				result.types[i] = 0;
			}
			int[] canUse = new int[monsterDatas[i].uElement.Length];
			int index = 0;
			for (int n = 0; n < monsterDatas[i].uElement.Length; ++n)
			{
				if (monsterDatas[i].uElement[n] != 0)
				{
					// canUse collects the 1-based positions of non-zero uElement entries. For
					// example, uElement {0, 5, 0, 2} gives {2, 4}, and one of them is picked at
					// random.
					canUse[index++] = n + 1;
				}
			}
			if (index > 0)
			{
				result.elements[i] = (byte)canUse[Utility.GetRandomInt(m_Random, index)];
			}
			else
			{
                result.elements[i] = (byte)Utility.GetRandomInt(m_Random, 1, 6);
			}

			MonsterBattler battler = new MonsterBattler();
			m_Battlers[m_Protocol.heros.Length + i] = battler;
			battler.m_AI = this;
			battler.m_nIndex = m_Protocol.heros.Length + i;
			battler.m_MonsterData = result.monsterDatas[i];
			// Group 4000 keeps the table's action period exactly. Other groups shift it by
			// GetRandomInt(-1, 1), and the result is clamped to at least 1 below.
			battler.m_AttackPeriod = m_PointData.uGroup == 4000 ?  battler.m_MonsterData.nAction : battler.m_MonsterData.nAction + Utility.GetRandomInt(m_Random, -1, 1);
			if (battler.m_AttackPeriod < 1)
			{
				battler.m_AttackPeriod = 1;
			}
			battler.m_Type = result.types[i];
			battler.m_Element = result.elements[i];
			battler.m_InitAttr = result.monsterDatas[i].Attr;
			battler.CalcAttr();
			battler.GetCurrentMagicData();

			if (m_PointData.uGroup == 4000)
			{
				// WorldBossHurt (group 4000) or GuildBossHurt (group 6000) is subtracted after
				// CalcAttr, so it reduces the calculated HP.
				battler.AddHP(-m_Protocol.WorldBossHurt);
			}
			else if (m_PointData.uGroup == 6000)
			{
				battler.AddHP(-m_Protocol.GuildBossHurt);
			}

			battler.m_DropHero = null;
			battler.m_DropItem = null;
			// Each drop probability is scaled by rate_drop percent against a total of 100, so prob
			// 20 at rate 150 counts as 30. A negative result means nothing drops.
			int cumulative = Utility.CumulativeDistribution(m_Random, result.monsterDatas[i].nDropProb, 100, (int cumulative_, int index_, int prob_) => { 
				return cumulative_ + prob_ * m_Protocol.rate_drop / 100; 
			});
			if (cumulative < 0) continue;
			// The drawn index covers heroes first, then items. With 2 drop heroes and 3 items,
			// index 1 gives uDropHero[1] and index 3 gives uDropItem[1].
			if (cumulative < result.monsterDatas[i].uDropHero.Length)
			{
				battler.m_DropHero = _GAMEDATA_<uint, _HERODATA_>.GetData(result.monsterDatas[i].uDropHero[cumulative]);
			}
			else if (cumulative < result.monsterDatas[i].uDropHero.Length + result.monsterDatas[i].uDropItem.Length)
			{
				battler.m_DropItem = _GAMEDATA_<uint, _ITEMDATA_>.GetData(result.monsterDatas[i].uDropItem[cumulative - result.monsterDatas[i].uDropHero.Length]);
			}
		}
		// Clears any slots past this wave's monsters.
		for (int i = m_Protocol.heros.Length + monsterDatas.Length; i < m_Battlers.Length; ++ i)
		{
			m_Battlers[i] = null;
		}
		// The result is queued before the buff casts, so its entry comes ahead of theirs in
		// m_ActionResules.
		m_ActionResules.Add(result);

		for (int i = 0; i < m_Battlers.Length; ++ i)
		{
			if (m_Battlers[i] == null) continue;
			MonsterBattler mb = m_Battlers[i] as MonsterBattler;
			if (mb == null) continue;
			// Every monster casts its listed buffs on spawn; IDs with no magic data are skipped.
			foreach (uint buffID in mb.m_MonsterData.uBuffs)
			{
				_MAGICDATA_ magicData = _GAMEDATA_<uint, _MAGICDATA_>.GetData(buffID);
				if (magicData == null) continue;
				ExecuteCast(mb, magicData);
			}
		}

		return result;
	}

	public void CreateBonusLinkResult()
	{
		// Records GetBonusLink's current value as its own result; the round-advance paths call
		// SetBonusLink just before this.
		BonusLinkResult result = new BonusLinkResult();
		result.BonusLinks = GetBonusLink();
		m_ActionResules.Add(result);
	}
	
	protected override System.Collections.IEnumerator EliminateRune()
	{
		// Each yield hands over the batch in m_ActionResules, which is cleared before the next
		// step fills it. First, every hero with puzzle magic yields its puzzle result and then its
		// cast as separate batches.
		for (int i = 0; i < m_Battlers.Length; ++ i)
		{
			HeroBattler battler = m_Battlers[i] as HeroBattler;
			if (battler == null || battler.m_PuzzleMagicData == null) continue;
			m_ActionResules.Clear();
			CreatePuzzleResult(battler, battler.m_PuzzleMagicData);
			if (m_ActionResules.Count > 0)
			{
				yield return null;
			}
			m_ActionResules.Clear();
			ExecuteCast(battler, battler.m_PuzzleMagicData);
			if (m_ActionResules.Count > 0)
			{
				yield return null;
			}
		}
		
		m_ActionResules.Clear();
		// Casts go in slot order, starting from the type in slot 0. Whenever the battler type
		// changes, m_nAction increases and the results gathered so far are yielded, so hero casts
		// and monster casts form separate batches.
		Type type = m_Battlers[0].GetType();
		foreach (var attacker in m_Battlers)
		{
			if (attacker == null) continue;
			if (type != attacker.GetType())
			{
				m_nAction ++;
			}
			if (type != attacker.GetType() && m_ActionResules.Count > 0)
			{
				yield return null;
				m_ActionResules.Clear();
			}
			type = attacker.GetType();
			_MAGICDATA_ magicData = attacker.GetCurrentMagicData();
			if (magicData != null)
			{
				ExecuteCast(attacker, magicData);
			}
		}
		
		if (m_ActionResules.Count > 0)
		{
			yield return null;
		}
		m_ActionResules.Clear();
		// Buff effects and peculiarity OnAction results share one batch.
		ExecuteBuff();
		
		foreach (var pecul in m_Peculs)
		{
			pecul.OnAction();
		}
		
		if (m_ActionResules.Count > 0)
		{
			yield return null;
		}
		m_ActionResules.Clear();
		// Short-circuiting means m_Round is incremented only when heroes won. With 3 rounds and
		// m_Round at 3, it becomes 4 and no new wave is made.
		if (GetWinnder() == Winner.HERO && ++ m_Round <= m_PointData.nRound.Length)
		{
			SetBonusLink();
			CreateBonusLinkResult();
			CreateMonsterResult(GetMonsterDatas());
		}
		if (m_ActionResules.Count > 0)
		{
			yield return null;
		}
	}

	protected override System.Collections.IEnumerator EliminateRuneLimit()
	{
		for (int i = 0; i < m_Battlers.Length; ++ i)
		{
			HeroBattler battler = m_Battlers[i] as HeroBattler;
			if (battler == null || battler.m_PuzzleMagicData == null) continue;
			m_ActionResules.Clear();
			CreatePuzzleResult(battler, battler.m_PuzzleMagicData);
			if (m_ActionResules.Count > 0)
			{
				yield return null;
			}
			m_ActionResules.Clear();
			ExecuteCast(battler, battler.m_PuzzleMagicData);
			if (m_ActionResules.Count > 0)
			{
				yield return null;
			}
		}
		
		m_ActionResules.Clear();
		// A full limit gauge adds a LimitResult ahead of the casts.
		if (m_Limit >= MAX_LIMIT)
		{
			CreateLimitResult();
		}
		foreach (var attacker in m_Battlers)
		{
			if (attacker == null) continue;
			// Only hero slots cast here; the loop stops at the first monster or PVP battler,
			// relying on heroes sitting before them in m_Battlers.
			if (attacker is MonsterBattler || attacker is PVPBattler) break;
			_MAGICDATA_ magicData = attacker.GetCurrentMagicData();
			if (magicData != null)
			{
				ExecuteCast(attacker, magicData);
			}
		}
		Winner winner = GetWinnder();
		if (m_ActionResules.Count > 0 && m_ActionResules[0] is LimitResult && winner == Winner.HERO)
		{
			// When the heroes won, a leading LimitResult is removed from the batch.
			m_ActionResules.RemoveAt(0);
		}
		if (m_ActionResules.Count > 0)
		{
			yield return null;
		}
		m_ActionResules.Clear();
		int limit = m_Limit;
		if (winner == Winner.HERO)
		{
			// Winning resets the limit to 0, otherwise it drops by one; the LimitResult created
			// next reports the new value.
			m_Limit = 0;
		}
		else
		{
			m_Limit --;
		}
		CreateLimitResult();
		if (GetWinnder() == Winner.HERO && ++ m_Round <= m_PointData.nRound.Length)
		{
			SetBonusLink();
			CreateBonusLinkResult();
			CreateMonsterResult(GetMonsterDatas());
		}
		if (m_ActionResules.Count > 0)
		{
			yield return null;
		}
	}

	protected override System.Collections.IEnumerator CastMagic()
	{
		// Flushes any pending results, then applies the same wave-advance rule as the rune
		// coroutines.
		if (m_ActionResules.Count > 0)
		{
			yield return null;
		}
		m_ActionResules.Clear();
		if (GetWinnder() == Winner.HERO && ++ m_Round <= m_PointData.nRound.Length)
		{
			SetBonusLink();
			CreateBonusLinkResult();
			CreateMonsterResult(GetMonsterDatas());
		}
		if (m_ActionResules.Count > 0)
		{
			yield return null;
		}
	}
}

public class TutorialBattle : VestigesBattle
{
	/// <summary>
	/// Position in m_RuneSequence for the next empty rune cell; it wraps with modulo.
	/// </summary>
	protected int m_RuneIndex;

	/// <summary>
	/// Field initializers run before the base constructor, so the sequence is ready when the base
	/// constructor calls CreateRuneResult.
	/// </summary>
	protected int[] m_RuneSequence = new int[] {
		3, 2, 1, 3, 2, 4, 1, 1, 1, 3, 2, 2, 4, 1, 1, 4, 4, 1, 3, 4, 2, 3, 2, 1, 1, 1, 2, 1, 1, 2, 1, 1, 2
	};
	
	public TutorialBattle(_VESTIGESDATA_ vestigesData, _POINTDATA_ pointData, M2C_CreateBattle protocol) : base(vestigesData, pointData, protocol)
	{
		// Sets fixed cooldowns on slots 4 to 7; slots 5 to 7 are then read as MonsterBattler.
		m_Battlers[4].m_Cooldown = 4;
		m_Battlers[5].m_Cooldown = 2;
		m_Battlers[6].m_Cooldown = 2;
		m_Battlers[7].m_Cooldown = 2;
		(m_Battlers[5] as MonsterBattler).m_DropHero = null;
		(m_Battlers[5] as MonsterBattler).m_DropItem = null;
		(m_Battlers[6] as MonsterBattler).m_DropHero = null;
		(m_Battlers[6] as MonsterBattler).m_DropItem = null;
		(m_Battlers[7] as MonsterBattler).m_DropHero = null;
		(m_Battlers[7] as MonsterBattler).m_DropItem = null;
		// Outside the last round, slots 5 and 7 get their monster's first drop hero, while slot 6
		// drops nothing.
		if (m_Round < m_PointData.nRound.Length && (m_Battlers[5] as MonsterBattler).m_MonsterData.uDropHero.Length > 0)
		{
			(m_Battlers[5] as MonsterBattler).m_DropHero = _GAMEDATA_<uint, _HERODATA_>.GetData((m_Battlers[5] as MonsterBattler).m_MonsterData.uDropHero[0]);
		}
		if (m_Round < m_PointData.nRound.Length && (m_Battlers[7] as MonsterBattler).m_MonsterData.uDropHero.Length > 0)
		{
			(m_Battlers[7] as MonsterBattler).m_DropHero = _GAMEDATA_<uint, _HERODATA_>.GetData((m_Battlers[7] as MonsterBattler).m_MonsterData.uDropHero[0]);
		}
	}
	
	public override void LoadOrder(short[] orders)
	{
	}
	
	protected override void CreateRuneResult(List<int> targets = null, SortedList<int, int> eliminateTypes = null)
	{
		for (int i = 0; i < m_Runes.Length; ++ i)
		{
			if (m_Runes[i] != 0) continue;
			// Empty cells (0) take the next sequence value.
			m_Runes[i] = m_RuneSequence[m_RuneIndex ++ % m_RuneSequence.Length];
			if (m_Runes[i] >= 1 && m_Runes[i] <= 3)
			{
				// Values 1 to 3 are rotated by the lead hero's type. With type 2, (r + 3) % 3 + 1
				// maps 1 to 2, 2 to 3 and 3 to 1; a 4 is left unchanged.
				m_Runes[i] = (m_Runes[i] + m_Protocol.heros[0].type + 1) % 3 + 1;
			}
			if (m_RuneFlopMagic != null)
			{
				m_RuneFlopMagic.OnFlop(i);
			}
		}
		
		if (eliminateTypes != null)
		{
			List<int> targetPool = new List<int>();
			foreach (var pair in eliminateTypes)
			{
				// For each rune type eliminated at least twice, one random cell among the first 9
				// holding that type gets multiplier 100 + count × 10, so a count of 3 gives 130.
				if (pair.Value < 2) continue;
				targetPool.Clear();
				for (int i = 0; i < 9; ++ i)
				{
					if (m_Runes[i] != pair.Key) continue;
					targetPool.Add(i);
				}
				if (targetPool.Count > 0)
				{
					m_Multiply[targetPool[Utility.GetRandomInt(m_Random, targetPool.Count)]] = 100 + pair.Value * 10;
				}
			}
		}
		if (targets != null)
		{
			foreach (var target in targets)
			{
				// Targets are set after the bonus step, so a target cell loses any bonus
				// multiplier assigned above.
				m_Multiply[target] = 100;
			}
		}
		
		RuneResult result = new RuneResult();
		// Runes, targets and multipliers are copied so later board changes don't alter the queued
		// result.
		result.runes = new List<int>(m_Runes).ToArray();
		result.targets = targets == null ? null : new List<int>(targets);
		result.multiply = new List<int>(m_Multiply).ToArray();
		m_ActionResules.Add(result);
	}
	
	public override uint[] GetBonusLink()
	{
		if (m_Round >= m_PointData.nRound.Length)
		{
			// Only in the last round: the lead hero's type and the next one cyclically, so type 3
			// gives {3, 1}. Earlier rounds get no bonus link.
			return new uint[]{m_Protocol.heros[0].type, (uint)(m_Protocol.heros[0].type % 3 + 1)};
		}
		return new uint[0];
	}

	protected override void CreateDeadResult(Battler defender)
	{
		Battler[] battlers = m_Battlers;
		// The base method runs while m_Battlers is an empty array, so anything it does with
		// m_Battlers sees no battlers; the real array is restored afterwards.
		m_Battlers = new Battler[0];
		base.CreateDeadResult(defender);
		m_Battlers = battlers;
	}

	protected override int GetTypeCoeff(Battler attacker, Battler defender)
	{
		// Fixed coefficients: 2 for heroes and 150 for everyone else; the element coefficient
		// below is always 10.
		return attacker is HeroBattler ? 2 : 150;
	}
	
	protected override int GetElementCoeff(Battler attacker, Battler defender)
	{
		return 10;
	}
}

public class TutorialBattle2 : VestigesBattle
{
	/// <summary>
	/// One flag per round, marking rounds in which a monster may drop a hero.
	/// </summary>
	private bool[] m_RoundDrop;

	public TutorialBattle2(_VESTIGESDATA_ vestigesData, _POINTDATA_ pointData, M2C_CreateBattle protocol) : base(vestigesData, pointData, protocol)
	{
	}

	protected override MonsterResult CreateMonsterResult(_MONSTERDATA_[] monsterDatas)
	{
		MonsterResult result = base.CreateMonsterResult(monsterDatas);

		if (m_RoundDrop == null)
		{
			// Built on the first call, which happens inside the base constructor, before this
			// class's constructor body runs.
			m_RoundDrop = new bool[m_PointData.nRound.Length];
			for (int i = 0; i < m_RoundDrop.Length; ++ i)
			{
				// The first two flags start true, and a swap with a random position for every
				// index moves them around, so two rounds are marked when there are at least two.
				m_RoundDrop[i] = i < 2;
			}
			for (int i = 0; i < m_RoundDrop.Length; ++ i)
			{
				int r = Utility.GetRandomInt(m_Random, m_RoundDrop.Length);
				bool t = m_RoundDrop[r];
				m_RoundDrop[r] = m_RoundDrop[i];
				m_RoundDrop[i] = t;
			}
		}

		foreach (var battler in m_Battlers)
		{
			MonsterBattler mb = battler as MonsterBattler;
			if (mb == null) continue;
			mb.m_DropItem = null;
			// The first boss gets no hero drop; other droppable monsters in a marked round get the
			// hero data with ID 4000. Item drops are cleared for every monster.
			if (m_PointData.uBoss.Length > 0 && mb.m_MonsterData.id == m_PointData.uBoss[0])
			{
				mb.m_DropHero = null;
			}
			else if (m_RoundDrop[m_Round - 1] && mb.m_MonsterData.uDropHero.Length > 0)
			{
				mb.m_DropHero = _GAMEDATA_<uint, _HERODATA_>.GetData(4000);
			}
			else
			{
				mb.m_DropHero = null;
			}
		}

		return result;
	}

	public override void LoadOrder(short[] orders)
	{
	}
}

public class TutorialBattle3 : VestigesBattle
{
	private bool[] m_RoundDrop;
	
	public TutorialBattle3(_VESTIGESDATA_ vestigesData, _POINTDATA_ pointData, M2C_CreateBattle protocol) : base(vestigesData, pointData, protocol)
	{
	}
	
	protected override MonsterResult CreateMonsterResult(_MONSTERDATA_[] monsterDatas)
	{
		MonsterResult result = base.CreateMonsterResult(monsterDatas);
		
		// Strips every drop that the base wave creation assigned.
		foreach (var battler in m_Battlers)
		{
			MonsterBattler mb = battler as MonsterBattler;
			if (mb == null) continue;
			mb.m_DropItem = null;
			mb.m_DropHero = null;
		}
		
		return result;
	}
	
	public override void LoadOrder(short[] orders)
	{
	}
}

public class PVPBattle : VestigesBattle
{
	private DB_PVP_DATA m_Param;
	
	public PVPBattle(_VESTIGESDATA_ vestigesData, _POINTDATA_ pointData, M2C_CreateBattle protocol) : base(vestigesData, pointData, protocol)
	{
		// The score picks at most one peculiarity: 3000 or more gives 305, 2500 or more gives 304,
		// down to 1000 or more giving 301. Below 1000 there is none.
		DB_PVP_DATA param = GetPVPBattleParam();
		_PECULIARITYDATA_ peculiarityData = null;
		if (param.Score >= 3000)
		{
			peculiarityData = _GAMEDATA_<uint, _PECULIARITYDATA_>.GetData(305);
		}
		else if (param.Score >= 2500)
		{
			peculiarityData = _GAMEDATA_<uint, _PECULIARITYDATA_>.GetData(304);
		}
		else if (param.Score >= 2000)
		{
			peculiarityData = _GAMEDATA_<uint, _PECULIARITYDATA_>.GetData(303);
		}
		else if (param.Score >= 1500)
		{
			peculiarityData = _GAMEDATA_<uint, _PECULIARITYDATA_>.GetData(302);
		}
		else if (param.Score >= 1000)
		{
			peculiarityData = _GAMEDATA_<uint, _PECULIARITYDATA_>.GetData(301);
		}
		if (peculiarityData != null)
		{
			CreatePeculiarity(peculiarityData, 2);
		}
	}

	public DB_PVP_DATA GetPVPBattleParam()
	{
		// Parsed once and cached, with '#' separators in protocol.param turned into commas first.
		// The first call comes from CreateMonsterResult during the base constructor.
		if (m_Param == null)
		{
			m_Param = new DB_PVP_DATA();
			m_Param.Parse(m_Protocol.param.Replace("#", ","));
		}
		return m_Param;
	}
	
	protected override _MONSTERDATA_[] GetMonsterDatas()
	{
		// The argument is unused: CreateMonsterResult below ignores it and builds defenders from
		// the PVP parameters.
		return null;
	}
	
	protected override MonsterResult CreateMonsterResult(_MONSTERDATA_[] monsterDatas)
	{
		DB_HERO_DATA[] heros = new DB_HERO_DATA[4];
		
		DB_PVP_DATA param = GetPVPBattleParam();
		List<DB_HERO_DATA> teams = new List<DB_HERO_DATA>();
		List<uint> heroIDs = new List<uint>();
		// Only team entries with a non-zero uniqID are used, in order, up to 4 defenders.
		foreach (DB_HERO_DATA team in param.AtkTeams)
		{
			if (team.uniqID != 0)
			{
				teams.Add(team);
			}
		}
		for (int i = 0; i < heros.Length && i < teams.Count; ++ i)
		{
			heros[i] = teams[i];
			if (heros[i].uniqID != 0)
			{
				if (!heroIDs.Contains(heros[i].heroID))
				{
					heroIDs.Add(heros[i].heroID);
				}
				if (i == 0 && heros[i].PeculiarityData != null)
				{
					// The first defender's peculiarity is created with argument 2.
					CreatePeculiarity(heros[i].PeculiarityData, 2);
				}
			}
			else
			{
				heros[i] = null;
			}
		}

		// Resizes to heros.Length + 4 slots so all four defenders fit after the heroes; existing
		// entries keep their indices.
		ReAllocBattlers();

		for (int i = 0; i < heros.Length; ++ i)
		{
			if (heros[i] == null)
			{
				m_Battlers[m_Protocol.heros.Length + i] = null;
				continue;
			}
			PVPBattler battler = new PVPBattler();
			battler.m_Hero = heros[i];
			battler.m_AI = this;
			battler.m_nIndex = m_Protocol.heros.Length + i;
			battler.m_Element = heros[i].element;
			battler.m_Type = heros[i].type;
			// Every defender gets attack period 4 and a staggered starting cooldown from 1 to 4.
			battler.m_AttackPeriod = heros.Length;
			battler.m_InitAttr = heros[i].Attr;
			if (heros[i].HeroData != null)
			{
				// When hero data exists, a defender uses its normal attack at level 1.
				battler.m_MagicData = _MAGICDATA_.GetMagicGroupLevel(heros[i].HeroData.uNormalAttack, 1);
			}
			battler.CalcAttr();
			battler.m_Cooldown = i + 1;
			m_Battlers[m_Protocol.heros.Length + i] = battler;
		}

		for (int i = m_Protocol.heros.Length + heros.Length; i < m_Battlers.Length; ++ i)
		{
			m_Battlers[i] = null;
		}
		// Returns null and queues no MonsterResult, unlike the base version.
		return null;
	}

	private void ReAllocBattlers()
	{
		List<Battler> battlers = new List<Battler>();
		for (int i = 0; i < m_Battlers.Length; ++ i)
		{
			battlers.Add(m_Battlers[i]);
		}
		m_Battlers = new Battler[m_Protocol.heros.Length + 4];
		for (int i = 0; i < m_Battlers.Length && i < battlers.Count; ++ i)
		{
			m_Battlers[i] = battlers[i];
		}
	}

	public override bool Rebornable
	{
		get { return false; }
	}
}

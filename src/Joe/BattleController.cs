using System.Collections.Generic;
using Dalrovik.Guts;
using Dalrovik.Guts.Larva;
using Dalrovik.Guts.Messages;

namespace Joe
{
    /// <summary>
    /// The battles of the map from the default data, completed as the user's data says: a battle is
    /// unlocked once the one before it is completed, and the current battle is the first not yet
    /// completed.
    /// </summary>
    public class BattleController : MessageBehaviour
    {
        public class Battle
        {
            public int zone;
            public int depth;
            public int node;
            public bool completed;

            public string Key { get { return string.Format("{0}.{1}.{2}", zone, depth, node); } }
        }

        [Inject]
        public DataController DataController { get; set; }

        [Inject]
        public UserdataController UserdataController { get; set; }

        private List<Battle> m_battles = new List<Battle>();

        public override void Setup()
        {
            base.Setup();

            var completed = UserdataController.TheUserdata.completedBattles;
            foreach (var data in DataController.GetByType<DefaultData.DefaultData>().battles)
            {
                var battle = new Battle { zone = data.zone, depth = data.depth, node = data.node };
                battle.completed = completed.Contains(battle.Key);
                m_battles.Add(battle);
            }
        }

        public Battle CurrentBattle
        {
            get
            {
                var current = m_battles.Find(b => !b.completed);
                return current ?? m_battles[m_battles.Count - 1];
            }
        }

        /// <summary>
        /// A battle not on the map counts as not completed.
        /// </summary>
        public bool IsBattleCompleted(int zone, int depth, int node)
        {
            var battle = Find(zone, depth, node);
            return battle != null && battle.completed;
        }

        /// <summary>
        /// A battle not on the map counts as locked.
        /// </summary>
        public bool IsBattleLocked(int zone, int depth, int node)
        {
            var battle = Find(zone, depth, node);
            if (battle == null)
                return true;
            var index = m_battles.IndexOf(battle);
            return index > 0 && !m_battles[index - 1].completed;
        }

        [Message]
        public void OnBattleCompletedMessage(BattleCompletedMessage message)
        {
            var battle = message.Battle;
            if (battle.completed)
                return;
            battle.completed = true;
            UserdataController.TheUserdata.completedBattles.Add(battle.Key);
        }

        private Battle Find(int zone, int depth, int node)
        {
            return m_battles.Find(b => b.zone == zone && b.depth == depth && b.node == node);
        }
    }
}

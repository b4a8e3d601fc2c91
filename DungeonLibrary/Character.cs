namespace DungeonLibrary
{
    /// <summary>
    /// Character Sheet involved in combat
    /// </summary>
    public class Character
    {
        private int _life;

        public string Name { get; set; }
        public int MaxLife { get; set; }
        public int HitChance { get; set; }
        public int BlockChance { get; set; }
        /// <summary>
        /// Life is clamped to MaxLife at assignment, so MaxLife must be set first. There is no
        /// lower bound, so damage can drive Life below zero.
        /// </summary>
        public int Life
        {
            get
            {
                return _life;
            }
            set
            {
                if (value > this.MaxLife)
                {
                    _life = this.MaxLife;
                }
                else
                {
                    _life = value;
                }
            }
        }

        /// <summary>
        /// Calculates block chance for this character
        /// </summary>
        /// <returns></returns>
        public virtual int CalcBlock()
        {
            return this.BlockChance;
        }
        /// <summary>
        /// Calculate hit chance
        /// </summary>
        /// <returns></returns>
        public virtual int CalcHitChance()
        {
            return this.HitChance;
        }
        /// <summary>
        /// Default damage for a character
        /// </summary>
        /// <returns></returns>
        public virtual int CalcDamage()
        {
            // Fixed damage used by any character that does not override this. Monster overrides it
            // with a rolled range.
            return 999;
        }
    }
}

using System;

namespace ThwLib {
	public class DiceRoller {
		// One Random for every roller: rollers made in the same tick would share a seed.
		private static Random _random = new Random();

		public int RollDice(int dice) {
			int total = 0;
			for (int i=0; i<dice; i++) {
				// Next excludes its upper bound, so each die adds 1 to 6.
				total += _random.Next(1, 7);
			}
			return total;
		}

		public int GetPasses(int rep, int dice) {
			int passes = 0;
			for (int i=0; i<dice; i++) {
				if (RollDice(1) <= rep)
					passes++;
			}
			return passes;
		}
	}
}

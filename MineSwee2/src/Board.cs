using System;

namespace MineSwee___2
{
    /// <summary>
    /// The mine field of one game: which cells are opened and which hold a mine
    /// </summary>
    class Board
    {
        /// <summary>
        /// The state of a single cell (opened and mined are read and set by Game)
        /// </summary>
        public struct Grid
        {
            public bool opened;
            public bool mined;
        }

        public Grid[,] grid = new Grid[Game.BoardSize, Game.BoardSize];

        private static Random random = new Random();

        // lays Game.TotalMineNum mines on distinct random cells; nothing is opened yet
        public Board()
        {
            for (int placed = 0; placed < Game.TotalMineNum; )
            {
                int row = random.Next(Game.BoardSize), col = random.Next(Game.BoardSize);
                if (!grid[row, col].mined)
                {
                    grid[row, col].mined = true;
                    placed++;
                }
            }
        }

        /// <summary>
        /// Count the mines among the (up to 8) neighbours inside the board
        /// </summary>
        public int numMinesAround(int row, int col)
        {
            int num = 0;
            for (int i = -1; i <= 1; i++)
                for (int j = -1; j <= 1; j++)
                    if ((i != 0 || j != 0) && row + i >= 0 && row + i < Game.BoardSize && col + j >= 0 && col + j < Game.BoardSize
                        && grid[row + i, col + j].mined)
                        num++;
            return num;
        }
    }
}

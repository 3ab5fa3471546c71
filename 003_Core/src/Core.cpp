/*
 * C[o]re: the native engine behind the Solver and the game's computer player. DetermineGrid2 takes
 * a 16 by 16 board string and makes random valid generations of the hidden mines on several
 * threads, until enough have been found or the time is up. Each cell's share of generations in
 * which it holds a mine, and in which neither it nor any neighbour does, is handed back in two flat
 * row-major arrays of 256 entries.
 */
#include <algorithm>
#include <atomic>
#include <chrono>
#include <cstring>
#include <random>
#include <thread>
#include <vector>

namespace
{
    const int BoardSize = 16;
    const int CellNum = BoardSize * BoardSize;
    const int TotalMineNum = 51;

    typedef std::chrono::steady_clock Clock;

    /// <summary>
    /// The board as parsed once and shared read-only by every thread.
    /// </summary>
    struct Board
    {
        int clue[CellNum];                  // 0..8 for a clue, -1 otherwise
        bool unknown[CellNum];              // '-' cell
        bool foundMine[CellNum];            // '+' cell
        std::vector<int> neighbours[CellNum];
        std::vector<int> frontier;          // unknown cells next to a clue, in row-major order
        std::vector<int> otherUnknown;      // unknown cells next to no clue
        int hiddenMineNum;                  // mines still hidden among the unknown cells
        int foundMinesAround[CellNum];      // for each clue, its '+' neighbours
        int unknownAround[CellNum];         // for each clue, its '-' neighbours
    };

    /// <summary>
    /// One thread's search state: which frontier cells hold a mine, and for every clue how many
    /// mines and how many undecided unknown cells it still touches. Every decided frontier cell is
    /// kept on a trail, so a choice and all that it forced can be taken back together.
    /// </summary>
    struct Search
    {
        const Board& board;
        std::mt19937_64 random;
        bool mine[CellNum];
        bool decided[CellNum];
        int decidedNum;
        std::vector<int> trail;
        std::vector<std::pair<int, bool>> pending;
        int minesAround[CellNum];
        int undecidedAround[CellNum];
        int frontierMineNum;
        unsigned long nodes;
        unsigned long budget;           // nodes one try may visit before it starts again
        Clock::time_point deadline;
        const std::atomic<bool>& stop;
        bool timeUp;
        bool overBudget;

        Search(const Board& b, unsigned long long seed, Clock::time_point d, const std::atomic<bool>& s)
            : board(b), random(seed), nodes(0), budget(0), deadline(d), stop(s), timeUp(false), overBudget(false) {}

        // Starts a new generation: only the found mines are placed.
        void reset()
        {
            std::memcpy(mine, board.foundMine, sizeof(mine));
            std::memset(decided, 0, sizeof(decided));
            decidedNum = 0;
            trail.clear();
            frontierMineNum = 0;
            std::memcpy(minesAround, board.foundMinesAround, sizeof(minesAround));
            std::memcpy(undecidedAround, board.unknownAround, sizeof(undecidedAround));
        }

        // Decides frontier cell cell; false if some clue can no longer be met.
        bool place(int cell, bool isMine)
        {
            bool satisfiable = true;
            for (int n : board.neighbours[cell])
            {
                if (board.clue[n] < 0)
                    continue;
                undecidedAround[n]--;
                if (isMine)
                    minesAround[n]++;
                if (minesAround[n] > board.clue[n] || minesAround[n] + undecidedAround[n] < board.clue[n])
                    satisfiable = false;
            }
            mine[cell] = isMine;
            decided[cell] = true;
            decidedNum++;
            trail.push_back(cell);
            if (isMine)
                frontierMineNum++;
            return satisfiable;
        }

        // Decides cell, then every cell that this forces: a clue with all its mines has only safe
        // cells left, one with as many mines still to find as undecided cells has only mines left.
        bool assign(int cell, bool isMine)
        {
            pending.clear();
            pending.push_back(std::make_pair(cell, isMine));
            while (!pending.empty())
            {
                int c = pending.back().first;
                bool m = pending.back().second;
                pending.pop_back();
                if (decided[c])
                {
                    if (mine[c] != m)
                        return false;
                    continue;
                }
                if (!place(c, m))
                    return false;
                for (int n : board.neighbours[c])
                {
                    if (board.clue[n] < 0 || undecidedAround[n] == 0)
                        continue;
                    int need = board.clue[n] - minesAround[n];
                    if (need == 0 || need == undecidedAround[n])
                        for (int u : board.neighbours[n])
                            if (board.unknown[u] && !decided[u])
                                pending.push_back(std::make_pair(u, need != 0));
                }
            }
            return true;
        }

        // Takes back every decision after the first mark on the trail.
        void undo(size_t mark)
        {
            while (trail.size() > mark)
            {
                unplace(trail.back());
                trail.pop_back();
            }
        }

        void unplace(int cell)
        {
            for (int n : board.neighbours[cell])
            {
                if (board.clue[n] < 0)
                    continue;
                undecidedAround[n]++;
                if (mine[cell])
                    minesAround[n]--;
            }
            if (mine[cell])
                frontierMineNum--;
            mine[cell] = false;
            decided[cell] = false;
            decidedNum--;
        }

        // Random backtracking over the undecided frontier from position index on; each cell tries
        // a random choice first, and both choices before the search backs up.
        bool placeFrontier(size_t index)
        {
            if ((++nodes & 1023) == 0 && (stop.load(std::memory_order_relaxed) || Clock::now() >= deadline))
                timeUp = true;
            if (nodes > budget)
                overBudget = true;
            if (overBudget)
                return false;
            while (index < board.frontier.size() && decided[board.frontier[index]])
                index++;
            // The mines still hidden must fit on the cells not decided yet.
            int cellsLeft = (int)(board.frontier.size() - decidedNum + board.otherUnknown.size());
            if (timeUp || frontierMineNum > board.hiddenMineNum || board.hiddenMineNum - frontierMineNum > cellsLeft)
                return false;
            if (index == board.frontier.size())
                return true;
            int cell = board.frontier[index];
            // A mine comes first as often as the mines left are dense among the cells left.
            bool first = std::uniform_int_distribution<int>(0, cellsLeft - 1)(random) < board.hiddenMineNum - frontierMineNum;
            size_t mark = trail.size();
            for (int attempt = 0; attempt < 2; attempt++)
            {
                bool isMine = attempt == 0 ? first : !first;
                if (assign(cell, isMine) && placeFrontier(index + 1))
                    return true;
                undo(mark);
                if (timeUp || overBudget)
                    return false;
            }
            return false;
        }

        // Makes one generation in mine; false when none could be completed.
        bool generate(std::vector<int>& others)
        {
            // A try that wanders too long starts again with new random choices and twice the
            // budget; only a try that ends within its budget proves that no generation exists.
            timeUp = false;
            budget = 64 * (board.frontier.size() + 1);
            for (;;)
            {
                reset();
                nodes = 0;
                overBudget = false;
                if (placeFrontier(0))
                    break;
                if (timeUp || !overBudget)
                    return false;
                budget *= 2;
            }
            // Spreads the remaining mines over the other unknown cells (partial shuffle).
            int rest = board.hiddenMineNum - frontierMineNum;
            for (int i = 0; i < rest; i++)
            {
                std::uniform_int_distribution<int> pick(i, (int)others.size() - 1);
                std::swap(others[i], others[pick(random)]);
                mine[others[i]] = true;
            }
            return true;
        }
    };

    void parseBoard(const char* boardString, Board& board)
    {
        int foundMineNum = 0;
        for (int k = 0; k < CellNum; k++)
        {
            char ch = boardString[k];
            board.unknown[k] = ch == '-';
            board.foundMine[k] = ch == '+';
            board.clue[k] = (ch >= '0' && ch <= '8') ? ch - '0' : -1;
            if (board.foundMine[k])
                foundMineNum++;
            // Neighbours inside the board: 3 at a corner, 5 on an edge, 8 inside.
            int row = k / BoardSize, col = k % BoardSize;
            for (int dr = -1; dr <= 1; dr++)
                for (int dc = -1; dc <= 1; dc++)
                    if ((dr != 0 || dc != 0) && row + dr >= 0 && row + dr < BoardSize && col + dc >= 0 && col + dc < BoardSize)
                        board.neighbours[k].push_back((row + dr) * BoardSize + col + dc);
        }
        for (int k = 0; k < CellNum; k++)
        {
            if (!board.unknown[k])
                continue;
            bool touchesClue = false;
            for (int n : board.neighbours[k])
                touchesClue = touchesClue || board.clue[n] >= 0;
            (touchesClue ? board.frontier : board.otherUnknown).push_back(k);
        }
        board.hiddenMineNum = TotalMineNum - foundMineNum;
        for (int k = 0; k < CellNum; k++)
        {
            board.foundMinesAround[k] = 0;
            board.unknownAround[k] = 0;
            if (board.clue[k] < 0)
                continue;
            for (int n : board.neighbours[k])
            {
                if (board.foundMine[n])
                    board.foundMinesAround[k]++;
                else if (board.unknown[n])
                    board.unknownAround[k]++;
            }
        }
    }
}

/// <summary>
/// boardString: 256 characters, row-major, 16 per row: '-' unknown, '+' a found mine, '0'..'8' an
/// opened cell's count. Outputs are 256 entries each; with no valid generation all are 0.
/// </summary>
extern "C" void DetermineGrid2(const char* boardString, float* probabilityMine, float* probabilityZeroMineAround,
                               unsigned* numValidGen, unsigned numThread, unsigned minValidGen, unsigned timeCalculationMS)
{
    Clock::time_point deadline = Clock::now() + std::chrono::milliseconds(timeCalculationMS);
    Board board;
    parseBoard(boardString, board);

    std::atomic<unsigned> validGenNum(0);
    std::atomic<bool> stop(minValidGen == 0);
    std::vector<std::vector<unsigned>> mineCounts(std::max(numThread, 1u), std::vector<unsigned>(CellNum, 0));
    std::vector<std::vector<unsigned>> zeroCounts(mineCounts.size(), std::vector<unsigned>(CellNum, 0));
    std::random_device seeder;

    auto work = [&](size_t threadIndex, unsigned long long seed)
    {
        Search search(board, seed, deadline, stop);
        std::vector<int> others = board.otherUnknown;
        std::vector<unsigned>& mineCount = mineCounts[threadIndex];
        std::vector<unsigned>& zeroCount = zeroCounts[threadIndex];
        while (!stop.load())
        {
            if (!search.generate(others))
            {
                // Either the time is up, or a full search failed: then no generation exists at all.
                stop = true;
                break;
            }
            for (int k = 0; k < CellNum; k++)
            {
                if (search.mine[k])
                {
                    mineCount[k]++;
                    continue;
                }
                bool zero = true;
                for (int n : board.neighbours[k])
                    zero = zero && !search.mine[n];
                if (zero)
                    zeroCount[k]++;
            }
            if (++validGenNum >= minValidGen || Clock::now() >= deadline)
                stop = true;
        }
    };

    std::vector<std::thread> threads;
    for (size_t t = 0; t < mineCounts.size(); t++)
        threads.emplace_back(work, t, ((unsigned long long)seeder() << 32) ^ seeder() ^ t);
    for (std::thread& thread : threads)
        thread.join();

    unsigned total = validGenNum.load();
    for (int k = 0; k < CellNum; k++)
    {
        unsigned mines = 0, zeros = 0;
        for (size_t t = 0; t < mineCounts.size(); t++)
        {
            mines += mineCounts[t][k];
            zeros += zeroCounts[t][k];
        }
        probabilityMine[k] = total == 0 ? 0.0f : (float)mines / total;
        probabilityZeroMineAround[k] = total == 0 ? 0.0f : (float)zeros / total;
    }
    *numValidGen = total;
}

/*
 * C[o]re: the native engine behind the Solver and the game's computer player. DetermineGrid2 takes
 * a 16 by 16 board string and draws valid generations of the hidden mines, every valid generation
 * equally likely, on several threads, until enough have been drawn or the time is up. Each cell's
 * share of generations in which it holds a mine, and in which neither it nor any neighbour does,
 * is handed back in two flat row-major arrays of 256 entries.
 *
 * The draws rest on an exact count. The frontier (the unknown cells next to a clue) is decided
 * cell by cell in row-major order; after each step, every state (the mines placed so far around
 * each clue that still has cells on both sides) keeps its number of placements per number of
 * mines. A generation first takes its number of frontier mines in proportion to those placements
 * times the ways to spread the rest over the other unknown cells, then walks back through the
 * steps, each choice in proportion to the placements under it.
 */
#include <algorithm>
#include <atomic>
#include <chrono>
#include <cstring>
#include <random>
#include <string>
#include <thread>
#include <unordered_map>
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
        bool foundMine[CellNum];            // '+' cell
        std::vector<int> neighbours[CellNum];
        std::vector<int> frontier;          // unknown cells next to a clue, in row-major order
        std::vector<int> otherUnknown;      // unknown cells next to no clue
        int hiddenMineNum;                  // mines still hidden among the unknown cells
        int minesToFind[CellNum];           // for each clue, its number less its '+' neighbours
        int unknownAround[CellNum];         // for each clue, its '-' neighbours
        bool consistent;                    // false if a clue with no '-' neighbour is not met, or too many '+'
    };

    /// <summary>
    /// The count after the frontier's first cells are decided. A state holds, for each clue in
    /// active, the mines placed around it so far, one character each.
    /// </summary>
    struct Layer
    {
        std::vector<int> active;                            // clues with decided and undecided cells
        std::vector<std::string> states;
        std::vector<std::vector<double>> ways;              // ways[s][m]: placements of s with m mines
        std::vector<std::vector<std::pair<int, int>>> from; // for each state: (state before, 1 for a mine)
    };

    /// <summary>
    /// Counts the frontier's placements step by step into layers (one more than the frontier's
    /// cells); false when the time is up first.
    /// </summary>
    bool count(const Board& board, std::vector<Layer>& layers, Clock::time_point deadline, const std::atomic<bool>& stop)
    {
        int hidden = board.hiddenMineNum;
        layers.assign(board.frontier.size() + 1, Layer());
        layers[0].states.push_back(std::string());
        layers[0].ways.push_back(std::vector<double>(hidden + 1, 0.0));
        layers[0].ways[0][0] = 1;
        layers[0].from.resize(1);
        int undecidedAround[CellNum];
        std::memcpy(undecidedAround, board.unknownAround, sizeof(undecidedAround));
        for (size_t step = 0; step < board.frontier.size(); step++)
        {
            int cell = board.frontier[step];
            const Layer& previous = layers[step];
            Layer& next = layers[step + 1];
            // The cell's clues, each with its place in the state before (-1 for a clue it opens).
            std::vector<int> touched, touchedFrom;
            for (int n : board.neighbours[cell])
                if (board.clue[n] >= 0)
                {
                    undecidedAround[n]--;
                    touched.push_back(n);
                    touchedFrom.push_back((int)(std::find(previous.active.begin(), previous.active.end(), n) - previous.active.begin()));
                    if (touchedFrom.back() == (int)previous.active.size())
                        touchedFrom.back() = -1;
                }
            // A clue stays active until its last cell is decided; added marks the cell's clues.
            std::vector<int> source, added;
            for (size_t j = 0; j < previous.active.size(); j++)
                if (undecidedAround[previous.active[j]] > 0)
                {
                    next.active.push_back(previous.active[j]);
                    source.push_back((int)j);
                    added.push_back(std::find(touched.begin(), touched.end(), previous.active[j]) != touched.end());
                }
            for (size_t t = 0; t < touched.size(); t++)
                if (touchedFrom[t] < 0 && undecidedAround[touched[t]] > 0)
                {
                    next.active.push_back(touched[t]);
                    source.push_back(-1);
                    added.push_back(1);
                }

            std::unordered_map<std::string, int> index;
            for (size_t s = 0; s < previous.states.size(); s++)
            {
                if ((s & 255) == 0 && (stop.load(std::memory_order_relaxed) || Clock::now() >= deadline))
                    return false;
                const std::string& state = previous.states[s];
                for (int isMine = 0; isMine < 2; isMine++)
                {
                    // Each clue of the cell must keep room for its mines, and no more.
                    bool satisfiable = true;
                    for (size_t t = 0; t < touched.size(); t++)
                    {
                        int around = (touchedFrom[t] < 0 ? 0 : state[touchedFrom[t]]) + isMine;
                        int need = board.minesToFind[touched[t]];
                        satisfiable = satisfiable && around <= need && around + undecidedAround[touched[t]] >= need;
                    }
                    if (!satisfiable)
                        continue;
                    std::string nextState(next.active.size(), 0);
                    for (size_t j = 0; j < next.active.size(); j++)
                        nextState[j] = (char)((source[j] < 0 ? 0 : state[source[j]]) + (added[j] ? isMine : 0));
                    auto found = index.emplace(nextState, (int)next.states.size());
                    if (found.second)
                    {
                        next.states.push_back(nextState);
                        next.ways.push_back(std::vector<double>(hidden + 1, 0.0));
                        next.from.emplace_back();
                    }
                    std::vector<double>& ways = next.ways[found.first->second];
                    for (int m = 0; m + isMine <= hidden; m++)
                        ways[m + isMine] += previous.ways[s][m];
                    next.from[found.first->second].push_back(std::make_pair((int)s, isMine));
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Draws the frontier's part of one generation with mineNum mines into mine, from the last
    /// step back to the first, each choice in proportion to the placements before it.
    /// </summary>
    void drawFrontier(const Board& board, const std::vector<Layer>& layers, int mineNum, std::mt19937_64& random, bool* mine)
    {
        int s = 0;
        for (size_t step = board.frontier.size(); step > 0; step--)
        {
            const std::vector<std::pair<int, int>>& from = layers[step].from[s];
            const Layer& previous = layers[step - 1];
            double total = 0;
            for (const std::pair<int, int>& edge : from)
                if (mineNum >= edge.second)
                    total += previous.ways[edge.first][mineNum - edge.second];
            double pick = std::uniform_real_distribution<double>(0.0, total)(random);
            std::pair<int, int> chosen = from[0];
            for (const std::pair<int, int>& edge : from)
            {
                double ways = mineNum >= edge.second ? previous.ways[edge.first][mineNum - edge.second] : 0.0;
                if (ways <= 0)
                    continue;
                chosen = edge;
                if (pick < ways)
                    break;
                pick -= ways;
            }
            mine[board.frontier[step - 1]] = chosen.second != 0;
            mineNum -= chosen.second;
            s = chosen.first;
        }
    }

    void parseBoard(const char* boardString, Board& board)
    {
        int foundMineNum = 0;
        bool unknown[CellNum];
        for (int k = 0; k < CellNum; k++)
        {
            char ch = boardString[k];
            unknown[k] = ch == '-';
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
            if (!unknown[k])
                continue;
            bool touchesClue = false;
            for (int n : board.neighbours[k])
                touchesClue = touchesClue || board.clue[n] >= 0;
            (touchesClue ? board.frontier : board.otherUnknown).push_back(k);
        }
        board.hiddenMineNum = TotalMineNum - foundMineNum;
        board.consistent = board.hiddenMineNum >= 0;
        for (int k = 0; k < CellNum; k++)
        {
            board.minesToFind[k] = board.clue[k];
            board.unknownAround[k] = 0;
            if (board.clue[k] < 0)
                continue;
            for (int n : board.neighbours[k])
            {
                if (board.foundMine[n])
                    board.minesToFind[k]--;
                else if (unknown[n])
                    board.unknownAround[k]++;
            }
            if (board.unknownAround[k] == 0 && board.minesToFind[k] != 0)
                board.consistent = false;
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
    std::atomic<bool> stop(minValidGen == 0 || !board.consistent);
    std::vector<Layer> layers;
    // The weight of each number of frontier mines: its placements times the ways to spread the
    // other hidden mines over the other unknown cells (binomial coefficients, as doubles).
    std::vector<double> weights(std::max(board.hiddenMineNum + 1, 0), 0.0);
    if (!stop && count(board, layers, deadline, stop) && !layers.back().states.empty())
    {
        int others = (int)board.otherUnknown.size();
        for (int m = 0; m <= board.hiddenMineNum; m++)
        {
            int rest = board.hiddenMineNum - m;
            double spreads = rest <= others ? 1.0 : 0.0;
            for (int i = 1; i <= rest && rest <= others; i++)
                spreads = spreads * (others - rest + i) / i;
            weights[m] = layers.back().ways[0][m] * spreads;
        }
    }
    if (std::all_of(weights.begin(), weights.end(), [](double weight) { return weight <= 0; }))
        stop = true;

    std::vector<std::vector<unsigned>> mineCounts(std::max(numThread, 1u), std::vector<unsigned>(CellNum, 0));
    std::vector<std::vector<unsigned>> zeroCounts(mineCounts.size(), std::vector<unsigned>(CellNum, 0));
    std::random_device seeder;

    auto work = [&](size_t threadIndex, unsigned long long seed)
    {
        if (stop.load())
            return;
        std::mt19937_64 random(seed);
        std::discrete_distribution<int> frontierMines(weights.begin(), weights.end());
        std::vector<int> others = board.otherUnknown;
        std::vector<unsigned>& mineCount = mineCounts[threadIndex];
        std::vector<unsigned>& zeroCount = zeroCounts[threadIndex];
        bool mine[CellNum];
        while (!stop.load())
        {
            std::memcpy(mine, board.foundMine, sizeof(mine));
            int frontierMineNum = frontierMines(random);
            drawFrontier(board, layers, frontierMineNum, random, mine);
            // Spreads the remaining mines over the other unknown cells (partial shuffle).
            for (int i = 0; i < board.hiddenMineNum - frontierMineNum; i++)
            {
                std::uniform_int_distribution<int> pick(i, (int)others.size() - 1);
                std::swap(others[i], others[pick(random)]);
                mine[others[i]] = true;
            }
            for (int k = 0; k < CellNum; k++)
            {
                if (mine[k])
                {
                    mineCount[k]++;
                    continue;
                }
                bool zero = true;
                for (int n : board.neighbours[k])
                    zero = zero && !mine[n];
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

/*
 * Plays rock-paper-scissors against the keyboard, with throws coded as 1 paper, 2 rock and 3
 * scissors in arrays that all start at index 1. On each key press, KeyDown picks and shows the
 * computer's throw before the letter reaches the text box; KeyUp then records the human throw and
 * scores it against each of three predictors. After that, KeyUp refreshes the predictions the next
 * KeyDown will choose from. Each predictor's wins over the last ten rounds weight how often it is
 * chosen. Display_Click lists the recorded throws and the running score.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PaperRockScissor
{
    public partial class Form1
    {
        /// <summary>
        /// Load is wired before InitializeComponent builds the controls, and every array gets one
        /// extra cell because index 0 is never used.
        /// </summary>
        public Form1()
        {
            Load += new EventHandler(Form1_Load);
            humanInputs = new int[16];
            theThrow = new int[3];
            theWin = new int[4];
            winCounts = new int[4];
            afterPaper = new int[4];
            afterRock = new int[4];
            afterScissor = new int[4];
            algOneWins = new int[11];
            algTwoWins = new int[11];
            algThreeWins = new int[11];
            winTotals = new int[4];
            InitializeComponent();
        }

        private int[] humanInputs;
        /// <summary>
        /// Next free cell in humanInputs, starting at 1 from Form1_Load; it stops at 16 once the
        /// history is full, and it gates both scoring shifts and prediction.
        /// </summary>
        private int inputNum;
        /// <summary>
        /// Cell 1 holds the computer throw being scored and cell 2 the human throw.
        /// </summary>
        private int[] theThrow;
        /// <summary>
        /// Maps a throw to the throw that beats it, filled in Form1_Load.
        /// </summary>
        private int[] theWin;
        private string winner;
        /// <summary>
        /// Cell 1 counts computer wins, cell 2 human wins and cell 3 draws, counting only rounds
        /// scored for the selected predictor.
        /// </summary>
        private int[] winCounts;
        private int[] afterPaper;
        private int[] afterRock;
        private int[] afterScissor;
        /// <summary>
        /// Stays false until KeyUp has seen more than eight throws; until then KeyDown throws
        /// purely at random.
        /// </summary>
        private bool predicting;
        private int toWin;
        private int toWinTwo;
        private int toWinThree;
        /// <summary>
        /// Cells 1 to 10 hold 1 for each of the last ten rounds predictor one would have won; the
        /// other two arrays do the same for predictors two and three.
        /// </summary>
        private int[] algOneWins;
        private int[] algTwoWins;
        private int[] algThreeWins;
        /// <summary>
        /// Sums of the three win arrays, rebuilt on every whoWinsRound call and used by KeyDown as
        /// selection weights.
        /// </summary>
        private int[] winTotals;
        private int selectedAlg;
        private int lastCompSelect;

        /// <summary>
        /// Drops the oldest of the ten cells for one predictor and writes lastRound into cell 10;
        /// whichAlg values other than 1 or 2 all go to predictor three.
        /// </summary>
        public void shiftWins(int lastRound, int whichAlg)
        {
            for (int k = 1; k <= 9; k++)
            {
                if (whichAlg == 1)
                {
                    algOneWins[k] = algOneWins[k + 1];
                }
                else if (whichAlg == 2)
                {
                    algTwoWins[k] = algTwoWins[k + 1];
                }
                else
                {
                    algThreeWins[k] = algThreeWins[k + 1];
                }
            }

            if (whichAlg == 1)
            {
                algOneWins[10] = lastRound;
            }
            else if (whichAlg == 2)
            {
                algTwoWins[10] = lastRound;
            }
            else
            {
                algThreeWins[10] = lastRound;
            }
        }

        // Basically an "insert at the end and push everything back" function
        public void shiftDown(int lastThrow)
        {
            // Once full, the history always holds exactly fifteen throws, oldest in cell 1.
            for (int j = 1; j <= 14; j++)
            {
                humanInputs[j] = humanInputs[j + 1];
            }

            humanInputs[15] = lastThrow;
        }

        /// <summary>
        /// Zeroes the three transition tables; cell 0 is left alone because nothing reads it.
        /// </summary>
        public void clearData()
        {
            for (int j = 1; j <= 3; j++)
            {
                afterPaper[j] = 0;
                afterRock[j] = 0;
                afterScissor[j] = 0;
            }
        }

        /// <summary>
        /// Predicts the human's next throw from what followed their last throw within recent
        /// history, then sets toWin to the throw that beats it. It relies on inputNum being at
        /// least 9, which KeyUp guarantees before calling.
        /// </summary>
        public void guessNextChoiceOne()
        {
            int[] counts = new int[] { 0, 0, 0, 0 };
            // Count how many of each input to decide percentages in the RNG
            for (int i = 1; i <= 15; i++)
            {
                if (humanInputs[i] == 1)
                {
                    counts[1] = counts[1] + 1;
                }
                else if (humanInputs[i] == 2)
                {
                    counts[2] = counts[2] + 1;
                }
                else
                {
                    counts[3] = counts[3] + 1;
                }
            }

            int startOne;
            int endTwo;
            int j;
            int afterPCounts;
            int afterRCounts;
            int afterSCounts;
            // With inputNum 9 the scan covers pairs from cells 1..8; with inputNum 16 it covers
            // cells 8..15, so only transitions within the last eight throws are counted.
            startOne = inputNum - 8;
            endTwo = inputNum - 2;
            for (j = startOne; j <= endTwo; j++)
            {
                // First scan through inputs backwards that are found in the first predictor of 8 back
                if (humanInputs[j] == 1)
                {
                    // Indexes by the throw that came next, so afterPaper[2] counts how often rock
                    // followed paper.
                    afterPaper[humanInputs[j + 1]] = afterPaper[humanInputs[j + 1]] + 1;
                }

                if (humanInputs[j] == 2)
                {
                    afterRock[humanInputs[j + 1]] = afterRock[humanInputs[j + 1]] + 1;
                }

                if (humanInputs[j] == 3)
                {
                    afterScissor[humanInputs[j + 1]] = afterScissor[humanInputs[j + 1]] + 1;
                }
            }

            // This checks to see what the last input was
            // If paper, use the counts of the throws that followed paper
            // Same for rock and scissor
            if (humanInputs[inputNum - 1] == 1)
            {
                afterPCounts = afterPaper[1];
                afterRCounts = afterPaper[2];
                afterSCounts = afterPaper[3];
            }
            else if (humanInputs[inputNum - 1] == 2)
            {
                afterPCounts = afterRock[1];
                afterRCounts = afterRock[2];
                afterSCounts = afterRock[3];
            }
            else
            {
                afterPCounts = afterScissor[1];
                afterRCounts = afterScissor[2];
                afterSCounts = afterScissor[3];
            }

            if (afterPCounts + afterRCounts + afterSCounts == 0)
            {
                // Guarantee equal chance to get a guess tosend to RNG
                afterPCounts = 1;
                afterRCounts = 1;
                afterSCounts = 1;
            }

            int randomNum;
            // Weighted RNG based in percentages from the counts
            // using 40 because totals will usually be less than 5
            randomNum = (int)Math.Round(VBMath.Rnd() * 40f);
            // Maps the roll onto 1..total so each outcome's share follows its count; for example,
            // after rock with afterRock paper 2, rock 1, scissors 0, rolls 1 and 2 predict paper
            // and 3 predicts rock.
            randomNum = randomNum % (afterPCounts + afterRCounts + afterSCounts);
            randomNum = randomNum + 1;
            if (randomNum > afterPCounts && randomNum < afterPCounts + afterRCounts + 1)
            {
                toWin = 2;
            }
            else if (randomNum > afterPCounts + afterRCounts)
            {
                toWin = 3;
            }
            else
            {
                toWin = 1;
            }

            // Turns the predicted human throw into its counter, e.g. predicted paper 1 gives
            // theWin[1] = 3, scissors.
            toWin = theWin[toWin];
        }

        // Beat the throw that would beat the computer's last throw
        public void guessNextChoiceTwo()
        {
            // If the computer last threw paper, toBeat is scissors (3) and toWinTwo is rock (2),
            // the throw that beats scissors.
            int toBeat = theWin[lastCompSelect];
            toWinTwo = theWin[toBeat];
        }

        // Beat the computer's last throw
        public void guessNextChoiceThree()
        {
            // After a computer paper this gives scissors, the throw that would have beaten it.
            toWinThree = theWin[lastCompSelect];
        }

        /// <summary>
        /// Scores one predictor's throw in theThrow[1] against the human throw in theThrow[2],
        /// records the result in that predictor's ten-round history, and updates the visible score
        /// and labels only when whichAlg is the selected predictor.
        /// </summary>
        public void whoWinsRound(int whichAlg)
        {
            // Check which human throw beat which of algorithm computer predictions
            winTotals[1] = 0;
            // All three totals are zeroed and re-summed here, so after KeyUp's third call they
            // reflect every predictor.
            winTotals[2] = 0;
            winTotals[3] = 0;
            if (theThrow[1] == 1 && theThrow[2] == 2) // COMP PAPER HUMAN ROCK 
            {
                winner = "computer";
            }
            else if (theThrow[1] == 2 && theThrow[2] == 3) // COMP ROCK, HUMAN SCISSOR
            {
                winner = "computer";
            }
            else if (theThrow[1] == 3 && theThrow[2] == 1) // COMP SCISSORS, HUMAN PAPER
            {
                winner = "computer";
            }
            else if (theThrow[2] == 1 && theThrow[1] == 2) // HUMAN PAPER, COMP ROCK
            {
                winner = "human";
            }
            else if (theThrow[2] == 2 && theThrow[1] == 3) // HUMAN ROCK, COMP SCISSOR
            {
                winner = "human";
            }
            else if (theThrow[2] == 3 && theThrow[1] == 1) // HUMAN SCISSOR, COMP PAPER
            {
                winner = "human";
            }
            else // all else is a draw, ex. paper vs paper
            {
                winner = "draw";
            }

            if (winner == "computer")
            {
                // Only the predictor actually used for the shown throw adds to the score, so each
                // round counts once.
                if (selectedAlg == whichAlg)
                {
                    // Increment counts to display and pick algorithm
                    winCounts[1] = winCounts[1] + 1;
                }

                // Algorithm that the computer wins
                // Put a 1 in the cell that represents
                // the algorithm that won this round, so we can keep win percentages of
                // each algorithm for the last 10 rounds
                if (whichAlg == 1)
                {
                    if (inputNum > 10)
                    {
                        // Shift to UPDATE the array with last ten rounds
                        shiftWins(1, 1);
                    }
                    else
                    {
                        // KeyUp has already advanced inputNum, so the first round writes cell 2;
                        // human wins and draws write nothing before round ten, leaving the zeros
                        // set in Form1_Load.
                        algOneWins[inputNum] = algOneWins[inputNum] + 1;
                    }
                }
                else if (whichAlg == 2)
                {
                    if (inputNum > 10)
                    {
                        // Shift to UPDATE the array with last ten rounds
                        shiftWins(1, 2);
                    }
                    else
                    {
                        algTwoWins[inputNum] = algTwoWins[inputNum] + 1;
                    }
                }
                else if (inputNum > 10)
                {
                    // SHIFT to UPDATE the array with last ten rounds
                    shiftWins(1, 3);
                }
                else
                {
                    algThreeWins[inputNum] = algThreeWins[inputNum] + 1;
                }

            }
            else if (winner == "human")
            {
                if (selectedAlg == whichAlg)
                {
                    winCounts[2] = winCounts[2] + 1;
                }
                // Algorithm that the human wins, so record a 0 for it
                if (whichAlg == 1)
                {
                    if (inputNum > 10)
                    {
                        shiftWins(0, 1);
                    }
                }
                else if (whichAlg == 2)
                {
                    if (inputNum > 10)
                    {
                        shiftWins(0, 2);
                    }
                }
                else if (inputNum > 10)
                {
                    shiftWins(0, 3);
                }
            }
            else // Neither the human or computer won
            {
                if (selectedAlg == whichAlg)
                {
                    winCounts[3] = winCounts[3] + 1;
                }

                if (whichAlg == 1)
                {
                    if (inputNum > 10)
                    {
                        shiftWins(0, 1);
                    }
                }
                else if (whichAlg == 2)
                {
                    if (inputNum > 10)
                    {
                        shiftWins(0, 2);
                    }
                }
                else if (inputNum > 10)
                {
                    shiftWins(0, 3);
                }
            }

            // Cells 1 to 10 are summed, so each total is between 0 and 10.
            for (int j = 1; j <= 10; j++)
            {
                winTotals[1] = winTotals[1] + algOneWins[j];
                winTotals[2] = winTotals[2] + algTwoWins[j];
                winTotals[3] = winTotals[3] + algThreeWins[j];
            }

            if (whichAlg == selectedAlg)
            {
                lblWinner.Text = winner;
                // Shows the human digit then the computer digit.
                lblVal.Text = theThrow[2] + " " + theThrow[1];
            }
        }

        /// <summary>
        /// Chooses the computer's throw before the letter appears in the box. When predicting, it
        /// picks one of the three precomputed throws, weighted by recent wins, and remembers which
        /// in selectedAlg.
        /// </summary>
        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Clear what Display wrote, so the box holds only the key's letter
            txtInput.Text = "";
            int throwVal = 0;
            if (predicting)
            {
                int total = winTotals[1] + winTotals[2] + winTotals[3];
                // With no recent wins the predictors get equal weight, and the 1s written here
                // remain until whoWinsRound rebuilds the totals.
                if (total == 0)
                {
                    total = 3;
                    winTotals[1] = 1;
                    winTotals[2] = 1;
                    winTotals[3] = 1;
                }

                throwVal = (int)Math.Round(VBMath.Rnd() * 100f);
                throwVal = throwVal % total;
                throwVal = throwVal + 1;
                // With totals 2, 3 and 1, the roll falls in 1..6: 1..2 picks predictor one, 3..5
                // predictor two and 6 predictor three.
                if (throwVal > winTotals[1] && throwVal < winTotals[1] + winTotals[2] + 1)
                {
                    throwVal = toWinTwo;
                    selectedAlg = 2;
                }
                else if (throwVal > winTotals[1] + winTotals[2])
                {
                    throwVal = toWinThree;
                    selectedAlg = 3;
                }
                else
                {
                    throwVal = toWin;
                    selectedAlg = 1;
                }
            }
            else
            {
                // Gives 1, 2 or 3 before enough history exists for prediction.
                throwVal = (int)Math.Round(VBMath.Rnd() * 10f);
                throwVal = throwVal % 3;
                throwVal = throwVal + 1;
            }

            if (throwVal == 1)
            {
                lblComp.Text = "PAPER";
            }
            else if (throwVal == 2)
            {
                lblComp.Text = "ROCK";
            }
            else if (throwVal == 3)
            {
                lblComp.Text = "SCISSORS";
            }

            theThrow[1] = throwVal;
            // Kept separately because KeyUp overwrites theThrow[1] with each prediction while
            // scoring.
            lastCompSelect = throwVal;
            lblAlg.Text = selectedAlg.ToString();
        }

        /// <summary>
        /// Reads the letter typed into the emptied box, stores the human throw, scores all three
        /// predictors, then prepares the next predictions. Any other key returns before a round is
        /// played.
        /// </summary>
        private void txtInput_KeyUp(object sender, KeyEventArgs e)
        {
            // Get the current inputs
            if (txtInput.Text == "P" || txtInput.Text == "p")
            {
                lblU.Text = "PAPER";
                // At 16 the history is full, so the throw is appended by shifting and inputNum
                // stays at 16.
                if (inputNum == 16)
                {
                    // Shift to UPDATE the array with last fifteen rounds
                    shiftDown(1);
                }
                else
                {
                    humanInputs[inputNum] = 1;
                    inputNum = inputNum + 1;
                }

                theThrow[2] = 1;
            }
            else if (txtInput.Text == "R" || txtInput.Text == "r")
            {
                lblU.Text = "ROCK";
                if (inputNum == 16)
                {
                    shiftDown(2);
                }
                else
                {
                    humanInputs[inputNum] = 2;
                    inputNum = inputNum + 1;
                }

                theThrow[2] = 2;
            }
            else if (txtInput.Text == "S" || txtInput.Text == "s")
            {
                lblU.Text = "SCISSORS";
                if (inputNum == 16)
                {
                    shiftDown(3);
                }
                else
                {
                    humanInputs[inputNum] = 3;
                    inputNum = inputNum + 1;
                }

                theThrow[2] = 3;
            }
            else
            {
                // Not a throw, so no round is played
                txtInput.Text = "";
                return;
            }

            // Repaints the throw labels before scoring runs.
            Update();
            txtInput.Text = "";
            // Each predictor is scored against the throw it would have made; without prediction,
            // all three are scored against the same random throw chosen in KeyDown.
            if (predicting)
            {
                theThrow[1] = toWin;
            }

            whoWinsRound(1);
            if (predicting)
            {
                theThrow[1] = toWinTwo;
            }

            whoWinsRound(2);
            if (predicting)
            {
                theThrow[1] = toWinThree;
            }

            whoWinsRound(3);
            // Eight recorded throws are needed before guessNextChoiceOne's scan window starts at
            // cell 1.
            if (inputNum > 8)
            {
                clearData();
                guessNextChoiceOne();
                // Tables are zeroed before each prediction so counts never carry over between
                // rounds.
                clearData();
                guessNextChoiceTwo();
                guessNextChoiceThree();
                predicting = true;
            }
        }

        /// <summary>
        /// Seeds the random generator and sets the starting state that the key handlers depend on.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            VBMath.Randomize();
            selectedAlg = 1;
            inputNum = 1;
            // Scissors beats paper, paper beats rock, rock beats scissors.
            theWin[1] = 3;
            theWin[2] = 1;
            theWin[3] = 2;
            predicting = false;
            // Clear the array for the combined algorithms
            for (int i = 1; i <= 10; i++)
            {
                algOneWins[i] = 0;
                algTwoWins[i] = 0;
                algThreeWins[i] = 0;
            }
        }

        /// <summary>
        /// Appends each recorded throw digit to the box, which the next KeyDown clears, and shows
        /// the human, computer and draw counts.
        /// </summary>
        private void Display_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= inputNum - 1; i++)
            {
                txtInput.Text = txtInput.Text + humanInputs[i];
            }

            lblScore.Text = "Human: " + winCounts[2] + " Computer: " + winCounts[1] + " Draw: " + winCounts[3];
        }
    }
}

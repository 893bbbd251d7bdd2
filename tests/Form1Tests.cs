/*
 * Tests the paper, rock, scissors form by driving it in-process. Open shows a Form1, and Type
 * feeds a letter through the text box's protected key handlers by reflection. After each throw the
 * tests read back lblU, lblComp, lblWinner, lblVal and lblAlg. Throws are coded 1 paper, 2 rock
 * and 3 scissors, and Beats and Winner work out the expected outcome. Score presses the Display
 * button, and one test launches the built program under mono instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PaperRockScissor.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// The index is the throw code the form uses, 1 to 3; Code maps a label's text back through
        /// this array and gives -1 for text not listed.
        /// </summary>
        private static readonly string[] Names = { "", "PAPER", "ROCK", "SCISSORS" };

        // The throw that beats each throw: scissors beat paper, paper beats rock, rock beats scissors
        private static readonly int[] Beats = { 0, 3, 1, 2 };

        private static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        private static string Text(Form form, string name) => form.Controls[name].Text;

        private static int Code(string throwName) => Array.IndexOf(Names, throwName);

        /// <summary>
        /// Invokes the box's non-public handler by reflection, so KeyDown or KeyUp subscribers run
        /// without real keyboard input.
        /// </summary>
        private static void Raise(Control box, string handler, Keys key) =>
            box.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { new KeyEventArgs(key) });

        // A key pressed and released in the box, its letter typed between the two
        private static void Type(Form form, char letter)
        {
            var box = form.Controls["txtInput"];
            // A letter key's Keys value equals its upper-case character code, e.g. 'p' gives 80,
            // Keys.P.
            var key = (Keys)char.ToUpperInvariant(letter);
            Raise(box, "OnKeyDown", key);
            // Appending between the two events mimics typing; PlayRound checks that the form
            // clears the box afterwards.
            box.Text += letter;
            Raise(box, "OnKeyUp", key);
        }

        /// <summary>
        /// Worked example: human 3 against computer 1 gives Beats[1] = 3, so "human"; human 1
        /// against computer 3 gives Beats[3] = 2, so "computer".
        /// </summary>
        private static string Winner(int human, int computer) =>
            human == computer ? "draw" : Beats[computer] == human ? "human" : "computer";

        private static string Score(Form form)
        {
            ((Button)form.Controls["Display"]).PerformClick();
            // Read only after the click, since pressing Display is what fills lblScore.
            return Text(form, "lblScore");
        }

        // A label after each round, from the 9th on, in which the computer picked algorithm 1
        private static List<string> AlgorithmOneRounds(Func<int, char> letter, string label)
        {
            using (var form = Open())
            {
                var texts = new List<string>();
                for (int round = 1; round <= 60; round++)
                {
                    Type(form, letter(round));
                    // lblAlg names the algorithm the computer used this round; the first eight
                    // rounds are left out.
                    if (round >= 9 && Text(form, "lblAlg") == "1")
                        texts.Add(Text(form, label));
                }
                // Assert.All passes on an empty list, so at least one algorithm-1 round in 60 is
                // required.
                Assert.NotEmpty(texts);
                return texts;
            }
        }

        [Fact]
        public void Start_OpensTheWindowAndStaysUp()
        {
            using (var game = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\"") { UseShellExecute = false }))
            {
                // Still running after 4 seconds is a pass; the process is then killed so it
                // doesn't outlive the test.
                bool exited = game.WaitForExit(4000);
                if (!exited) game.Kill();
                Assert.False(exited, "the program stopped by itself");
            }
        }

        [Fact]
        public void PlayRound_ShowsBothThrowsTheWinnerAndTheCodes()
        {
            using (var form = Open())
            {
                Type(form, 'p');
                int computer = Code(Text(form, "lblComp"));
                Assert.Equal("PAPER", Text(form, "lblU"));
                Assert.InRange(computer, 1, 3);
                Assert.Equal(Winner(1, computer), Text(form, "lblWinner"));
                // The human and computer codes, space-separated, e.g. "1 3" for paper against
                // scissors.
                Assert.Equal("1 " + computer, Text(form, "lblVal"));
                Assert.Equal("", Text(form, "txtInput"));
            }
        }

        [Fact]
        public void Predict_AgainstAlwaysRock_AlgorithmOneThrowsPaper()
        {
            Assert.All(AlgorithmOneRounds(round => 'r', "lblComp"), thrown => Assert.Equal("PAPER", thrown));
        }

        [Fact]
        public void Display_ShowsTheLastFifteenThrowsAndTheScore()
        {
            using (var form = Open())
            {
                const string throws = "prsspprrsrpsrrpsp";
                var wins = new Dictionary<string, int> { ["human"] = 0, ["computer"] = 0, ["draw"] = 0 };
                foreach (char letter in throws)
                {
                    Type(form, letter);
                    // The winner label's text is the key, so any other text throws
                    // KeyNotFoundException.
                    wins[Text(form, "lblWinner")]++;
                }
                Assert.Equal($"Human: {wins["human"]} Computer: {wins["computer"]} Draw: {wins["draw"]}", Score(form));
                // The 17 throws minus the first two, each written as its code, e.g. "ssp" becomes
                // "331".
                Assert.Equal(string.Concat(throws.Skip(2).Select(letter => "prs".IndexOf(letter) + 1)), Text(form, "txtInput"));
            }
        }

        [Fact]
        public void Winner_FollowsTheRulesForEveryPairOfThrows()
        {
            using (var form = Open())
            {
                var pairs = new HashSet<string>();
                var humanThrows = new Random(7);
                // The fixed seed repeats the human's throws; the loop ends once all nine pairs
                // appear or after 300 rounds.
                for (int round = 1; round <= 300 && pairs.Count < 9; round++)
                {
                    int human = humanThrows.Next(1, 4);
                    Type(form, "prs"[human - 1]);
                    int computer = Code(Text(form, "lblComp"));
                    Assert.Equal(Names[human], Text(form, "lblU"));
                    Assert.Equal(human + " " + computer, Text(form, "lblVal"));
                    Assert.Equal(Winner(human, computer), Text(form, "lblWinner"));
                    pairs.Add(human + " " + computer);
                }
                Assert.Equal(9, pairs.Count);
            }
        }

        [Fact]
        public void Predict_AlgorithmOneBeatsWhatFollowedThePersonsLastThrow()
        {
            // Rounds 1, 2, 3 give r, s, p, so each throw is always followed by the same next one,
            // e.g. rock by scissors.
            Assert.All(AlgorithmOneRounds(round => "prs"[round % 3], "lblWinner"), winner => Assert.Equal("computer", winner));
        }

        [Fact]
        public void Predict_AlgorithmsTwoAndThreeBeatFromTheComputersLastThrow()
        {
            using (var form = Open())
            {
                var seen = new HashSet<string>();
                var humanThrows = new Random(11);
                int last = 0;
                for (int round = 1; round <= 200; round++)
                {
                    Type(form, "prs"[humanThrows.Next(3)]);
                    int computer = Code(Text(form, "lblComp"));
                    string algorithm = Text(form, "lblAlg");
                    if (round >= 9)
                    {
                        // With last 1, algorithm 2 expects Beats[Beats[1]] = Beats[3] = 2, rock,
                        // and algorithm 3 expects Beats[1] = 3, scissors.
                        if (algorithm == "2")
                            Assert.Equal(Beats[Beats[last]], computer);
                        if (algorithm == "3")
                            Assert.Equal(Beats[last], computer);
                        seen.Add(algorithm);
                    }
                    // Kept every round, so round 9 compares against round 8's throw.
                    last = computer;
                }
                Assert.Contains("2", seen);
                Assert.Contains("3", seen);
            }
        }

        [Fact]
        public void Keys_OnlyPRSInEitherCaseAreThrows()
        {
            using (var form = Open())
            {
                var box = form.Controls["txtInput"];
                // Shift is held around the throw to check that a capital R also counts.
                Raise(box, "OnKeyDown", Keys.ShiftKey | Keys.Shift);
                Type(form, 'R');
                Raise(box, "OnKeyUp", Keys.ShiftKey | Keys.Shift);
                Assert.Equal("ROCK", Text(form, "lblU"));

                // 'x' is not a throw: the labels keep the previous round, yet the box is still
                // cleared.
                Type(form, 'x');
                Assert.Equal("ROCK", Text(form, "lblU"));
                Assert.Equal("", Text(form, "txtInput"));

                // Only the rock round is scored, whatever its outcome.
                Assert.Contains(Score(form), new[] { "Human: 1 Computer: 0 Draw: 0", "Human: 0 Computer: 1 Draw: 0", "Human: 0 Computer: 0 Draw: 1" });
                // Display lists that single recorded throw as its code, 2.
                Assert.Equal("2", Text(form, "txtInput"));
            }
        }
    }
}

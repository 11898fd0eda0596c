/*
 * Drives Game1 without a run loop. One test renders a single frame and reads back a pixel. The
 * others call Walk with made-up KeyboardState values and check the footprint list.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Fantasy
{
    // One class, so the tests that make a Game1 run one at a time.
    public class GameTests
    {
        [Fact]
        public void StartRunsOneFrameClearingToCornflowerBlue()
        {
            using (Game1 game = new Game1())
            {
                game.RunOneFrame();
                Color[] pixel = new Color[1];
                // Reads the top-left back buffer pixel after the frame has been drawn.
                game.GraphicsDevice.GetBackBufferData(new Rectangle(0, 0, 1, 1), pixel, 0, 1);
                Assert.Equal(Color.CornflowerBlue, pixel[0]);
            }
        }

        [Fact]
        public void WalkLeavesAPrintEvery16PixelsWhileAnArrowIsHeld()
        {
            using (Game1 game = new Game1())
            {
                // 16 calls × 2 px = 32 px, which lays prints at 16 and 32, so two.
                for (int i = 0; i < 16; i++)
                    game.Walk(new KeyboardState(Keys.Right));
                Assert.Equal(2, game.footSteps.Count);

                // An empty state makes Walk return early, so no new print appears.
                for (int i = 0; i < 16; i++)
                    game.Walk(new KeyboardState());
                Assert.Equal(2, game.footSteps.Count);
            }
        }

        [Fact]
        public void PrintFadesFor134UpdatesThenIsDropped()
        {
            using (Game1 game = new Game1())
            {
                // With a variable time step, each RunOneFrame runs one Update, so frames count
                // updates.
                game.IsFixedTimeStep = false;
                // 8 × 2 px = 16 px, exactly one print.
                for (int i = 0; i < 8; i++)
                    game.Walk(new KeyboardState(Keys.Up));
                FootStep footStep = game.footSteps[0];

                for (int i = 0; i < 134; i++)
                    game.RunOneFrame();
                Assert.True(footStep.Alive);
                Assert.Contains(footStep, game.footSteps);

                // The 135th update ends the print, and Update removes it the same frame.
                game.RunOneFrame();
                Assert.False(footStep.Alive);
                Assert.Empty(game.footSteps);
            }
        }
    }
}

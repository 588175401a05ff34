/*
 * Drives the sine-wave movement through the game loop and checks positions, animation and flags.
 * sine writes the module's settings and attaches the module to a new object at (0,100); frames
 * steps the loop. Other tests record positions around the end of the path for each on-end mode,
 * scale a frame by the timer coefficient, and check that each numbered action is read back by its
 * paired expression.
 */
using System.Collections.Generic;
using System.IO;
using RuntimeXNA.Application;
using RuntimeXNA.Movements;
using RuntimeXNA.Objects;
using RuntimeXNA.RunLoop;
using RuntimeXNA.Services;
using Xunit;

namespace RuntimeXNA.Tests
{
    public class SineWaveTests
    {
        CRun rh = new CRun(new CRunApp());

        // From (0,100) towards (200,100), amplitude 20, start angle 0
        CObject sine(string moduleName, int flags, int speed, int angVel, int onEnd)
        {
            // Layout: a zero byte, then as ints the flags, speed, final x and y, amplitude,
            // angular velocity, start angle and on-end mode. The tests expect flags 1 to move at
            // once and flags 0 to wait for start().
            MemoryStream s = new MemoryStream();
            BinaryWriter w = new BinaryWriter(s);
            w.Write((byte)0);
            foreach (int v in new[] { flags, speed, 200, 100, 20, angVel, 0, onEnd })
                w.Write(v);
            CCreateObjectInfo cob = new CCreateObjectInfo();
            cob.cobY = 100;
            CObject hoPtr = rh.f_CreateObject(1, cob);
            hoPtr.rom.initMovement(hoPtr, moduleName, new CFile(s.ToArray()));
            return hoPtr;
        }
        void frames(int n)
        {
            for (int i = 0; i < n; i++)
                rh.f_GameLoop();
        }

        [Fact]
        public void MovesAlongTheWave()
        {
            // After ten frames the tests expect (10,93), animation 1 and rcChanged set. The
            // waiting object should stay put, and the unknown name should give no movement.
            CObject moving = sine("raldatec_sinewave", 1, 50, 90, 0);
            CObject waiting = sine("raldatec_sinewave", 0, 50, 90, 0);
            CObject unknown = sine("unknown", 1, 50, 90, 0);
            frames(10);
            Assert.Equal(10, moving.hoX);
            Assert.Equal(93, moving.hoY);
            Assert.Equal(1, moving.roc.rcAnim);
            Assert.True(moving.roc.rcChanged);
            Assert.Equal((0, 100, 0), (waiting.hoX, waiting.hoY, waiting.roc.rcAnim));
            Assert.Null(unknown.rom.rmMovement);

            // start() sets the waiting object off, and one frame moves it one pixel along x.
            waiting.rom.rmMovement.start();
            frames(1);
            Assert.Equal(1, waiting.hoX);

            // Created, then reset, with speed zero: a later speed sets off along the wave
            CObject still = sine("raldatec_sinewave", 1, 0, 90, 0);
            CMoveExtension mvt = (CMoveExtension)still.rom.rmMovement;
            // 3545 sets the speed, per the table in ActionsAndExpressions. At 50, the object
            // follows the same path as the moving one.
            mvt.callMovement(3545, 50);
            frames(10);
            Assert.Equal((10, 93), (still.hoX, still.hoY));
            // Speed 0 first. After the new final point is set, reset (3563) returns the object to
            // its start, and speed 50 restarts it.
            mvt.callMovement(3545, 0);
            mvt.callMovement(3548, 0);                      // final point (0,300)
            mvt.callMovement(3549, 300);
            mvt.callMovement(3563, 0);
            mvt.callMovement(3545, 50);
            frames(10);
            // Ten frames down the new vertical path give y 110, and the wave now moves x, to 6.
            Assert.Equal((6, 110), (still.hoX, still.hoY));
        }

        /// <summary>
        /// Records positions through two frames past the end of the path. setOnEnd, when given,
        /// overrides the on-end mode through action 3564.
        /// </summary>
        List<(int, int)> positions(int onEnd, int setOnEnd = -1)
        {
            CObject hoPtr = sine("raldatec_sinewave", 1, 1000, 90, onEnd);  // 10 frames to the end
            if (setOnEnd >= 0)
                ((CMoveExtension)hoPtr.rom.rmMovement).callMovement(3564, setOnEnd);
            List<(int, int)> p = new List<(int, int)>();
            // Each position is added before the loop step runs, so p[k] holds the position after k
            // frames.
            for (int i = 0; i <= 12; i++, rh.f_GameLoop())
                p.Add((hoPtr.hoX, hoPtr.hoY));
            return p;
        }

        [Fact]
        public void WhatHappensAtTheEnd()
        {
            List<(int, int)> stop = positions(0), reset = positions(1), bounce = positions(2), reverse = positions(3);
            // Stop (mode 0): x reaches 200 after ten frames and is still there two frames later.
            Assert.Equal(200, stop[10].Item1);
            Assert.Equal(stop[10], stop[12]);
            // Reset (mode 1): the object is back at the start at the end, so two frames past the
            // end matches two frames from the start.
            Assert.Equal(reset[2], reset[12]);
            // Bounce (mode 2): two frames back from 200 at 20 pixels each gives 160.
            Assert.Equal(160, bounce[12].Item1);
            Assert.NotEqual(bounce[8], bounce[12]);         // the wave goes on
            Assert.Equal(reverse[8], reverse[12]);          // back along its path
            Assert.Equal(reverse, positions(0, 3));         // on-end mode set by its action
        }

        [Fact]
        public void TimedMovementsScaleEachFrame()
        {
            // Speed 500 covers 10 pixels a frame, half of speed 1000's 20. With frame flag 0x8000
            // set and coefficient 2, one frame is expected to reach x 20.
            CObject hoPtr = sine("raldatec_sinewave", 1, 500, 0, 0);
            rh.rhFrame.leFlags = 0x8000;
            rh.rh4MvtTimerCoef = 2;
            frames(1);
            Assert.Equal(20, hoPtr.hoX);
        }

        [Fact]
        public void ActionsAndExpressions()
        {
            CObject hoPtr = sine("raldatec_sinewave", 1, 50, 90, 0);
            CMoveExtension mvt = (CMoveExtension)hoPtr.rom.rmMovement;
            // action, expression, value: speed, start x, start y, final x, final y, amplitude, angular velocity, start angle, current angle
            int[,] pairs = { { 3545, 3554, 100 }, { 3546, 3555, 5 }, { 3547, 3556, 6 }, { 3548, 3557, 150 }, { 3549, 3558, 120 },
                { 3550, 3559, 30 }, { 3551, 3560, 45 }, { 3552, 3561, 10 }, { 3553, 3562, 20 } };
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                // Each action sets a value, and the paired expression must read the same value
                // back to six decimal places.
                mvt.callMovement(pairs[i, 0], pairs[i, 2]);
                Assert.Equal(pairs[i, 2], mvt.callMovement(pairs[i, 1], 0), 6);
            }
            // getSpeed matches the speed last set through 3545.
            Assert.Equal(100, mvt.getSpeed());

            mvt.callMovement(3563, 0);                      // reset
            // Reset moves the object to the start point set above, (5,6).
            Assert.Equal((5, 6), (hoPtr.hoX, hoPtr.hoY));

            // After stop(false), five frames leave the position unchanged and the animation at 0.
            mvt.stop(false);
            frames(5);
            Assert.Equal((5, 6, 0), (hoPtr.hoX, hoPtr.hoY, hoPtr.roc.rcAnim));
        }
    }
}

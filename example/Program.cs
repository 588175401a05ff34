/*
 * Runs a small demo of the runtime against one app and one run. It gives one object the sine-wave
 * movement, built from bytes written in memory, and steps fifty frames, printing that object's
 * position every tenth frame. It then runs a series of actions, one at a time, and prints the
 * state each one changed. Finally it loads a position parameter and a group pointer parameter one
 * after the other from a single shared byte buffer.
 */
using System;
using System.IO;
using RuntimeXNA.Actions;
using RuntimeXNA.Application;
using RuntimeXNA.Expressions;
using RuntimeXNA.Movements;
using RuntimeXNA.Objects;
using RuntimeXNA.Params;
using RuntimeXNA.RunLoop;
using RuntimeXNA.Services;

namespace RuntimeXNA.Example
{
    class Program
    {
        /// <summary>
        /// Wraps a constant as an expression parameter. Unlike the tests' helper, it leaves code at
        /// its default of 0.
        /// </summary>
        static CParamExpression exp(CValue value)
        {
            CParamExpression p = new CParamExpression();
            p.value = value;
            return p;
        }
        /// <summary>
        /// The action reads its object type and parameters from its own fields, so both are set
        /// before execute. Here evtOi is the object type, or the player number for player actions.
        /// </summary>
        static void run(CAct act, CRun rh, short oi, params CParam[] evtParams)
        {
            act.evtOi = oi;
            act.evtParams = evtParams;
            act.execute(rh);
        }

        static void Main()
        {
            CRunApp app = new CRunApp();
            CRun rh = new CRun(app);

            // An object at (0,100) on a sine wave towards (200,100): moves at start, speed 50,
            // amplitude 20, 90 degrees a second, start angle 0, bounces at the end
            MemoryStream s = new MemoryStream();
            BinaryWriter w = new BinaryWriter(s);
            // A zero byte, then eight little-endian ints, in the same layout SineWaveTests.sine
            // writes.
            w.Write((byte)0);
            foreach (int v in new[] { 1, 50, 200, 100, 20, 90, 0, 2 })
                w.Write(v);
            CCreateObjectInfo cob = new CCreateObjectInfo();
            cob.cobY = 100;
            CObject hoPtr = rh.f_CreateObject(1, cob);
            // A second object with no movement, which the game loop skips. Its sprite gives the
            // bring-to-front action below something to be in front of.
            rh.f_CreateObject(2, cob);
            // The CFile starts reading at pointer 0.
            hoPtr.rom.initMovement(hoPtr, "raldatec_sinewave", new CFile(s.ToArray()));
            for (int frame = 1; frame <= 50; frame++)
            {
                rh.f_GameLoop();
                // The tests expect (10,93) after ten frames with these settings.
                if (frame % 10 == 0)
                    Console.WriteLine("frame " + frame + ": object at (" + hoPtr.hoX + "," + hoPtr.hoY + ")");
            }

            PARAM_SHORT num = new PARAM_SHORT();
            num.value = 0;
            // The tests expect the PARAM_SHORT slot number to be used as is, with the list padded
            // with zeros up to it. So here 42 lands in slot 0.
            run(new ACT_SETVARG(), rh, 0, num, exp(new CValue(42)));
            Console.WriteLine("global value 0: " + app.gValues[0].getInt());
            // With evtOi 0, the tests' indexing puts the name in playerNames[0].
            run(new ACT_SETPLAYERNAME(), rh, 0, exp(new CValue("Ada")));
            Console.WriteLine("player 1's name: " + app.playerNames[0]);
            // The tests expect an expression colour to have its red and blue bytes swapped, so
            // 0x0000FF should print as FF0000.
            run(new ACT_SETFRAMEBDKCOLOR(), rh, 0, exp(new CValue(0x0000FF)));
            Console.WriteLine("background colour: 0x" + rh.rhFrame.leBackground.ToString("X6"));
            PARAM_SAMPLE sample = new PARAM_SAMPLE();
            sample.sndHandle = 1;
            // 80 lies within the 0 to 100 range setVolumeSample clamps to, so it is stored
            // unchanged.
            run(new ACT_SETSAMPLEVOL(), rh, 0, sample, exp(new CValue(80)));
            Console.WriteLine("sample 1's volume: " + app.soundPlayer.volumes[1]);
            // Objects 1 and 2 were created in that order, so the sprites are [1, 2]. Moving object
            // 1's sprite to the front gives [2, 1], index 1, and this prints True.
            run(new ACT_EXTSPRFRONT(), rh, 1);
            Console.WriteLine("object 1's sprite is in front: " + (app.spriteGen.sprites.IndexOf(hoPtr.roc.rcSprite) == 1));
            // 3554 is the speed expression, per the action/expression table in SineWaveTests. Its
            // parameter of 0 is unused.
            run(new ACT_EXTSETACCELERATION(), rh, 1, exp(new CValue(10)));
            Console.WriteLine("speed, read back: " + ((CMoveExtension)hoPtr.rom.rmMovement).callMovement(3554, 0));

            // Position layout: six shorts, an int and three shorts, 22 bytes in all, followed by
            // the group pointer's bytes.
            s = new MemoryStream();
            w = new BinaryWriter(s);
            foreach (short v in new short[] { 1, 0, 64, 48, 0, 0 })
                w.Write(v);
            w.Write(8);
            foreach (short v in new short[] { 2, 3, 0 })
                w.Write(v);
            w.Write(0);                                 // The group pointer: 4 bytes, then its id
            w.Write((short)7);
            app.file = new CFile(s.ToArray());
            PARAM_POSITION pos = new PARAM_POSITION();
            pos.load(app);
            Console.WriteLine("position: parent " + pos.posOINUMParent + ", flags " + pos.posFlags + ", (" + pos.posX + "," + pos.posY
                + "), slope " + pos.posSlope + ", angle " + pos.posAngle + ", direction " + pos.posDir + ", parent type " + pos.posTypeParent
                + ", object list " + pos.posOiList + ", layer " + pos.posLayer);
            // This must load after pos.load, because it reads on from where that load left
            // app.file's pointer.
            PARAM_GROUPOINTER group = new PARAM_GROUPOINTER();
            group.load(app);
            Console.WriteLine("group pointer: id " + group.id);
        }
    }
}

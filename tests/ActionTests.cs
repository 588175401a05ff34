/*
 * Checks single actions: each test builds an action with act, sets its object type and parameters,
 * executes it on rh, and asserts on app, frame, sound, sprite or movement state. xUnit makes a new
 * class instance for every test, so rh and its app start empty each time. create adds objects with
 * default creation info, so each also gets a sprite at the front.
 */
using RuntimeXNA.Actions;
using RuntimeXNA.Application;
using RuntimeXNA.Expressions;
using RuntimeXNA.Movements;
using RuntimeXNA.Objects;
using RuntimeXNA.Params;
using RuntimeXNA.RunLoop;
using Xunit;

namespace RuntimeXNA.Tests
{
    public class ActionTests
    {
        CRun rh = new CRun(new CRunApp());

        /// <summary>
        /// code defaults to 22. The global-value test passes 52 instead, which changes how the
        /// first parameter is expected to be read.
        /// </summary>
        static CParamExpression exp(CValue value, short code = 22)
        {
            CParamExpression p = new CParamExpression();
            p.code = code;
            p.value = value;
            return p;
        }
        static T act<T>(short oi, params CParam[] evtParams) where T : CAct, new()
        {
            T a = new T();
            a.evtOi = oi;
            a.evtParams = evtParams;
            return a;
        }
        CObject create(short oi)
        {
            return rh.f_CreateObject(oi, new CCreateObjectInfo());
        }

        [Fact]
        public void SetGlobalValue()
        {
            // With slot 2 on an empty list, the test expects slots 0 and 1 padded with zero and 7
            // stored in slot 2.
            PARAM_SHORT num = new PARAM_SHORT();
            num.value = 2;
            act<ACT_SETVARG>(0, num, exp(new CValue(7))).execute(rh);
            Assert.Equal(new[] { 0, 0, 7 }, rh.rhApp.gValues.ConvertAll(v => v.getInt()));

            // With code 52, the value 1 is expected to address slot 0, so the string replaces the
            // padding zero there.
            act<ACT_SETVARG>(0, exp(new CValue(1), 52), exp(new CValue("one"))).execute(rh);
            Assert.Equal("one", rh.rhApp.gValues[0].getString());

            // With code 52, the value 0 addresses no slot, so the list is unchanged. The string in
            // slot 0 reads as 0 through getInt.
            act<ACT_SETVARG>(0, exp(new CValue(0), 52), exp(new CValue(9))).execute(rh);
            Assert.Equal(new[] { 0, 0, 7 }, rh.rhApp.gValues.ConvertAll(v => v.getInt()));
        }

        [Fact]
        public void SetPlayerName()
        {
            // evtOi is the player index: 1 fills slot 1. 4 is past the four-slot array and is
            // expected to change nothing.
            act<ACT_SETPLAYERNAME>(1, exp(new CValue("Ada"))).execute(rh);
            act<ACT_SETPLAYERNAME>(4, exp(new CValue("Bob"))).execute(rh);
            Assert.Equal(new[] { null, "Ada", null, null }, rh.rhApp.playerNames);
        }

        [Fact]
        public void SetFrameBackgroundColour()
        {
            PARAM_COLOUR colour = new PARAM_COLOUR();
            // A colour-coded parameter is expected to keep its colour unswapped and to raise the
            // redraw bit.
            colour.code = CConst.PARAM_COLOR;
            colour.color = 0x123456;
            act<ACT_SETFRAMEBDKCOLOR>(0, colour).execute(rh);
            Assert.Equal(0x123456, rh.rhFrame.leBackground);
            Assert.Equal(CRun.RH3SCROLLING_REDRAWALL, rh.rh3Scrolling);

            // Cleared so the second run has to set the redraw bit again.
            rh.rh3Scrolling = 0;
            // An expression colour is expected swapped as swapRGB does: 0x123456 becomes 0x563412.
            act<ACT_SETFRAMEBDKCOLOR>(0, exp(new CValue(0x123456))).execute(rh);
            Assert.Equal(0x563412, rh.rhFrame.leBackground);
            Assert.Equal(CRun.RH3SCROLLING_REDRAWALL, rh.rh3Scrolling);
        }

        [Fact]
        public void SetSampleVolume()
        {
            PARAM_SAMPLE sample = new PARAM_SAMPLE();
            sample.sndHandle = 3;
            act<ACT_SETSAMPLEVOL>(0, sample, exp(new CValue(40))).execute(rh);
            Assert.Equal(40, rh.rhApp.soundPlayer.volumes[3]);
            // 150 is clamped to 100.
            act<ACT_SETSAMPLEVOL>(0, sample, exp(new CValue(150))).execute(rh);
            Assert.Equal(100, rh.rhApp.soundPlayer.volumes[3]);
        }

        [Fact]
        public void BringObjectToFront()
        {
            CObject first = create(5);
            CObject second = create(6);
            // No object has type 7, so the sprite order stays the creation order.
            act<ACT_EXTSPRFRONT>(7).execute(rh);
            Assert.Equal(new[] { first.roc.rcSprite, second.roc.rcSprite }, rh.rhApp.spriteGen.sprites);
            // Type 5's sprite moves to the end of the list, which is the front.
            act<ACT_EXTSPRFRONT>(5).execute(rh);
            Assert.Equal(new[] { second.roc.rcSprite, first.roc.rcSprite }, rh.rhApp.spriteGen.sprites);
        }

        /// <summary>
        /// Records the last acceleration, so the test can see what reached the module through
        /// CMoveExtension.setAcc.
        /// </summary>
        class RecordingMovement : CRunMvtExtension
        {
            public int acc = -1;
            public override void setAcc(int acc)
            {
                this.acc = acc;
            }
        }

        [Fact]
        public void SetMovementAcceleration()
        {
            CObject hoPtr = create(5);
            RecordingMovement movement = new RecordingMovement();
            // Installed directly, bypassing initMovement, so no settings file is needed.
            hoPtr.rom.rmMovement = new CMoveExtension(movement);
            act<ACT_EXTSETACCELERATION>(5, exp(new CValue(12))).execute(rh);
            Assert.Equal(12, movement.acc);
        }
    }
}

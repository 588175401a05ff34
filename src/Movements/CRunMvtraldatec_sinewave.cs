/*
 * Moves an object along a straight line from a start point to a final point while offsetting it
 * sideways by a sine wave. initialize and reset derive a per-step vector along the line (r_Dx,
 * r_Dy), a perpendicular unit vector (r_Cx, r_Cy) and the remaining step count r_Steps. Each move
 * call advances the undisplaced path point r_CurrentX/r_CurrentY and the phase r_CurrentAngle,
 * then places the object at path point plus perpendicular times r_Amp times sin(phase). When the
 * steps run out, r_OnEnd picks stop, reset, bounce or reverse. actionEntry serves numbered actions
 * and expressions; the start and final setters take effect only at the next reset.
 */
using System;
using RuntimeXNA.Services;
using RuntimeXNA.Animations;
using RuntimeXNA.Objects;

namespace RuntimeXNA.Movements
{
    class CRunMvtraldatec_sinewave : CRunMvtExtension
    {
        /// <summary>
        /// Puts the object back at the start point and recomputes the path from the current start
        /// and final values; with start (0,0), final (100,0) and speed 50 this gives r_Angle 0,
        /// r_Dx 1, r_Dy 0 and r_Steps 100.
        /// </summary>
        private void reset()
        {
            ho.hoX = r_StartX;
            ho.hoY = r_StartY;
            r_CurrentX = r_StartX;
            r_CurrentY = r_StartY;
            // Degrees to radians: the constant is pi/180.
            r_CurrentAngle = m_dwStartAngle * 0.01745329251994329576923690768489;
            r_Angle = System.Math.Atan2(r_FinalY - r_StartY,
                r_FinalX - r_StartX);
            // Adding pi/2 gives the direction perpendicular to the path; for a path along +x, r_Cx
            // is about 0 and r_Cy is 1, so the wave moves the object in y.
            r_Cx = System.Math.Cos(r_Angle + 1.5707963267948966);
            r_Cy = System.Math.Sin(r_Angle + 1.5707963267948966);
            if (r_Speed != 0)
            {
                // Each step covers speed/50 pixels along the line, so speed 100 moves 2 pixels per
                // step.
                r_Dx = System.Math.Cos(r_Angle) * (r_Speed / 50.0);
                r_Dy = System.Math.Sin(r_Angle) * (r_Speed / 50.0);
                // The step count is taken from whichever component is not close to zero, so a
                // vertical path, where r_Dx is about 0, is measured in y.
                if (System.Math.Abs(r_Dx) > 0.0001)
                    r_Steps = System.Math.Abs((r_FinalX - r_StartX) / r_Dx);
                else if (System.Math.Abs(r_Dy) > 0.0001)
                    r_Steps = System.Math.Abs((r_FinalY - r_StartY) / r_Dy);
                else
                    r_Steps = 0;
            }
            else
            {
                r_Steps = 0;
            }
            return;
        }
        /// <summary>
        /// hoX/hoY include the wave offset, so the path point is shifted by the same delta to keep
        /// the wave around the new place; moving hoX from 120 to 100 lowers r_CurrentX by 20.
        /// </summary>
        public override void setPosition(int x, int y)
        {
            r_CurrentX -= ho.hoX - x;
            r_CurrentY -= ho.hoY - y;
            ho.hoX = x;
            ho.hoY = y;
        }
        public override void setXPosition(int x)
        {
            r_CurrentX -= ho.hoX - x;
            ho.hoX = x;
        }
        public override void setYPosition(int y)
        {
            r_CurrentY -= ho.hoY - y;
            ho.hoY = y;
        }
        /// <summary>
        /// Only raises the flag; move then takes its non-moving branch until start clears it.
        /// </summary>
        public override void stop ( bool bCurrent )
        {
            r_Stopped=true;
        }
        /// <summary>
        /// Fixes the displayed position at the current offset, swaps start and final, turns r_Angle
        /// by pi and negates the step vector, then counts steps from the current path point to the
        /// new final point. The phase keeps its direction, and r_Cx and r_Cy are left as they are.
        /// </summary>
        public override void bounce ( bool bCurrent )
        {
            // Compute x,y
            double v = r_Amp * System.Math.Sin(r_CurrentAngle);
            ho.hoX=(int)(r_CurrentX + r_Cx * v);
            ho.hoY=(int)(r_CurrentY + r_Cy * v);

            // Change direction
            int tx=r_FinalX;
            int ty=r_FinalY;
            r_FinalX=r_StartX;
            r_FinalY=r_StartY;
            r_StartX=tx;
            r_StartY=ty;
            r_Angle += System.Math.PI;	
        	
            // Recalculate
            if (r_Speed != 0)
            {
                r_Dx *= -1.0;
                r_Dy *= -1.0;
                if (System.Math.Abs(r_Dx) > 0.0001)
                    r_Steps = System.Math.Abs((r_FinalX - r_CurrentX) / r_Dx);
                else if (System.Math.Abs(r_Dy) > 0.0001)
                    r_Steps = System.Math.Abs((r_FinalY - r_CurrentY) / r_Dy);
                else
                    r_Steps = 0;
            }
            else
            {
                r_Dx = 0;
                r_Dy = 0;
                r_Steps = 0;
            }
        }
        public override void reverse ( )
        {
            // Compute x,y
            double v = r_Amp * System.Math.Sin(r_CurrentAngle);
            ho.hoX=(int)(r_CurrentX + r_Cx*v);
            ho.hoY=(int)(r_CurrentY + r_Cy*v);

            // Change direction
            int tx=r_FinalX;
            int ty=r_FinalY;
            r_FinalX=r_StartX;
            r_FinalY=r_StartY;
            r_StartX=tx;
            r_StartY=ty;
            // Unlike bounce, the phase velocity is negated as well, so the wave is traced
            // backwards along the return trip.
            r_AngVel = -r_AngVel;
            r_Angle += System.Math.PI;	
        	
             // Recalculate
            if (r_Speed != 0)
            {
                r_Dx *= -1.0;
                r_Dy *= -1.0;
                if (System.Math.Abs(r_Dx) > 0.0001)
                    r_Steps = System.Math.Abs((r_FinalX - r_CurrentX) / r_Dx);
                else if (System.Math.Abs(r_Dy) > 0.0001)
                    r_Steps = System.Math.Abs((r_FinalY - r_CurrentY) / r_Dy);
                else
                    r_Steps = 0;
            }
            else
            {
                r_Dx = 0;
                r_Dy = 0;
                r_Steps = 0;
            }
        }
        public override void start()
        {
            r_Stopped = false;
        }
        /// <summary>
        /// Negative speeds become 0. The step vector is rebuilt along the existing r_Angle and
        /// steps are counted from the current path point, so a speed change mid-path keeps the same
        /// end point; speed 0 sets r_Steps to 0, which stops move.
        /// </summary>
        public override void setSpeed(int speed)
        {
            if (speed < 0) speed = 0;

            r_Speed=speed;
            ho.roc.rcSpeed=r_Speed;
            if (r_Speed != 0)
            {
                r_Dx = System.Math.Cos(r_Angle) * (r_Speed / 50.0);
                r_Dy = System.Math.Sin(r_Angle) * (r_Speed / 50.0);
                if (System.Math.Abs(r_Dx) > 0.0001)
                {
                    r_Steps = System.Math.Abs((r_FinalX - r_CurrentX) / r_Dx);
                }
                else if (System.Math.Abs(r_Dy) > 0.0001)
                {
                    r_Steps = System.Math.Abs((r_FinalY - r_CurrentY) / r_Dy);
                }
                else
                    r_Steps = 0;
            }
            else
            {
                r_Dx = 0;
                r_Dy = 0;
                r_Steps = 0;
            }
        }
        
        /// <summary>
        /// Action codes read one parameter as a double truncated to int and return 0; expression
        /// codes return the requested value converted back to user units.
        /// </summary>
        public override double actionEntry(int action)
		{
			int lp1;
			switch ( action )
			{
				case CRunMvtraldatec_sinewave.A_SETSPEED:
					{
						lp1 = (int)getParamDouble();
			 			setSpeed( lp1 );                                
						break;
					}
				case CRunMvtraldatec_sinewave.A_SETSTARTX:
					{
						lp1 = (int)getParamDouble();
						r_StartX = lp1;
						break;
					}
				case CRunMvtraldatec_sinewave.A_SETSTARTY:
					{
						lp1 = (int)getParamDouble();
						r_StartY = lp1;
						break;
					}
				case CRunMvtraldatec_sinewave.A_SETFINALX:
					{
						lp1 = (int)getParamDouble();
						r_FinalX = lp1;
						break;
					}
				case CRunMvtraldatec_sinewave.A_SETFINALY:
					{
						lp1 = (int)getParamDouble();
						r_FinalY = lp1;
						break;
					}
				case CRunMvtraldatec_sinewave.A_SETAMP:
					{
						lp1 = (int)getParamDouble();
						// Negative amplitudes are clamped to 0.
						r_Amp = System.Math.Max(lp1, 0);
						break;
					}
				case CRunMvtraldatec_sinewave.A_SETANGVEL:
					{
						lp1 = (int)getParamDouble();
						// Stored as radians per step: 90 becomes (pi/2)/50, about 0.0314; E_ANGVEL
						// multiplies by 50 and 180/pi to give 90 back.
						r_AngVel = (lp1 * 0.017453292519943295) / 50;
						break;
					}
				case CRunMvtraldatec_sinewave.A_SETSTARTANGLE:
					{
						lp1 = (int)getParamDouble();
						m_dwStartAngle = System.Math.Max(lp1, 0);
						break;
					}
				case CRunMvtraldatec_sinewave.A_SETCURRENTANGLE:
					{
						lp1 = (int)getParamDouble();
						// The angle is converted to radians and clamped so it is never negative.
						r_CurrentAngle = System.Math.Max(lp1 * 0.017453292519943295, 0);
						break;
					}
				case CRunMvtraldatec_sinewave.E_SPEED:
					{
						return ho.roc.rcSpeed;
					}
				case CRunMvtraldatec_sinewave.E_STARTX:
					{
						return r_StartX;
					}
				case CRunMvtraldatec_sinewave.E_STARTY:
					{
						return r_StartY;
					}
				case CRunMvtraldatec_sinewave.E_FINALX:
					{
						return r_FinalX;
					}
				case CRunMvtraldatec_sinewave.E_FINALY:
					{
						return r_FinalY;
					}
				case CRunMvtraldatec_sinewave.E_AMP:
					{
						return r_Amp;
					}
				case CRunMvtraldatec_sinewave.E_ANGVEL:
					{
						return r_AngVel * 50 * 57.29577951308232;
					}
				case CRunMvtraldatec_sinewave.E_STARTANGLE:
					{
						return m_dwStartAngle;
					}
				case CRunMvtraldatec_sinewave.E_CURRENTANGLE:
					{
						return r_CurrentAngle * 57.29577951308232;
					}
				case CRunMvtraldatec_sinewave.A_RESET:
					{
						reset();
						break;
					}
				case CRunMvtraldatec_sinewave.A_SETONEND:
					{						
						lp1 = (int)getParamDouble();
						// Values other than the four known modes leave r_OnEnd unchanged.
						switch (lp1)
						{
							case CRunMvtraldatec_sinewave.ONEND_STOP:
								{
									r_OnEnd = ONEND_STOP;
									break;
								}
							case CRunMvtraldatec_sinewave.ONEND_RESET:
								{
									r_OnEnd = ONEND_RESET;
									break;
								}
							case CRunMvtraldatec_sinewave.ONEND_BOUNCE:
								{
									r_OnEnd = ONEND_BOUNCE;
									break;
								}
							case CRunMvtraldatec_sinewave.ONEND_REVERSE:
								{
									r_OnEnd = ONEND_REVERSE;
									break;
								}
						}
						break;
					}

			}
			return 0;
		}

        public override int getSpeed()
        {
            return ho.roc.rcSpeed;
        }
        /// <summary>
        /// Returns true when it moved the object; otherwise it returns rcChanged.
        /// </summary>
        public override bool move()
        {
            if (r_Speed != 0 && !r_Stopped && r_Steps > 0)
            {
                // The phase is wrapped by one turn per call, keeping it within [0, 2pi) as long as
                // it moves less than a full turn per step.
                if (r_CurrentAngle < 0)
                    r_CurrentAngle += System.Math.Tau;
                else if (r_CurrentAngle >= System.Math.Tau)
                    r_CurrentAngle -= System.Math.Tau;

                double angVel = r_AngVel;
                // With the frame's timed-movement flag set, per-step amounts are scaled by
                // rh4MvtTimerCoef so speed follows elapsed time rather than frame count.
                if ((ho.hoAdRunHeader.rhFrame.leFlags & LEF_TIMEDMVTS) != 0)
                    angVel *= ho.hoAdRunHeader.rh4MvtTimerCoef;
                double dx = r_Dx;
                if ((ho.hoAdRunHeader.rhFrame.leFlags & LEF_TIMEDMVTS) != 0)
                    dx *= ho.hoAdRunHeader.rh4MvtTimerCoef;
                double dy = r_Dy;
                if ((ho.hoAdRunHeader.rhFrame.leFlags & LEF_TIMEDMVTS) != 0)
                    dy *= ho.hoAdRunHeader.rh4MvtTimerCoef;

                // A full step is taken while more than one remains. r_Steps is never allowed below
                // .1, so the r_Steps > 0 test keeps passing and the final partial step is always
                // reached.
                if (r_Steps > 1.0)
                {
                    r_CurrentX += dx;
                    r_CurrentY += dy;
                    r_CurrentAngle -= angVel;
                    double t = 1;
                    if ((ho.hoAdRunHeader.rhFrame.leFlags & LEF_TIMEDMVTS) != 0)
                        t *= ho.hoAdRunHeader.rh4MvtTimerCoef;
                    r_Steps -= t;
                    if (r_Steps < .1)
                        r_Steps = .1;
                }
                else
                {
                    // The last step is scaled by the remaining fraction: with r_Steps 0.5 and dx 2
                    // the path point moves 1 pixel.
                    r_CurrentX += r_Steps * dx;
                    r_CurrentY += r_Steps * dy;
                    r_CurrentAngle -= r_Steps * angVel;
                    double t = 1;
                    if ((ho.hoAdRunHeader.rhFrame.leFlags & LEF_TIMEDMVTS) != 0)
                        t *= ho.hoAdRunHeader.rh4MvtTimerCoef;
                    r_Steps -= t;
                    if (r_Steps < .1)
                        r_Steps = .1;

                    // Update animations
                    animations(1);

                    // End
                    if (r_OnEnd == ONEND_STOP)
                    {
                        double y = r_Amp * System.Math.Sin(r_CurrentAngle);
                        ho.hoX = (int)(r_CurrentX + r_Cx * y);
                        ho.hoY = (int)(r_CurrentY + r_Cy * y);
                        r_Stopped = true;
                    }
                    else if (r_OnEnd == ONEND_RESET)
                    {
                        reset();
                    }
                    else if (r_OnEnd == ONEND_BOUNCE)
                    {
                        bounce(false);
                    }
                    else if (r_OnEnd == ONEND_REVERSE)
                    {
                        reverse();
                    }
                    // Collisions?
                    collisions();
                    return true;
                }
                // Displayed position is path point plus perpendicular times amp*sin(phase); with
                // amplitude 20, phase pi/2 and r_Cy 1 the object sits 20 pixels off the line in y.
                double yy = r_Amp * System.Math.Sin(r_CurrentAngle);

                // Update animations
                animations(1);

                ho.hoX = (int)(r_CurrentX + r_Cx * yy);
                ho.hoY = (int)(r_CurrentY + r_Cy * yy);

                // Collisions?
                collisions();
                return true;
            }
            else
            {
                // No moving (not necessarily)
                animations(0);
                collisions();
                return ho.roc.rcChanged;
            }
        }
        /// <summary>
        /// Skips one byte, then reads eight ints in a fixed order. The start point is the object's
        /// current position, the flags decide whether it starts moving, and the derived path values
        /// are computed as in reset.
        /// </summary>
        public override void initialize(CFile file)
        {
            file.skipBytes(1);
            m_dwFlags = file.readAInt();
            m_dwSpeed = file.readAInt();
            m_dwFinalX = file.readAInt();
            m_dwFinalY = file.readAInt();
            m_dwAmp = file.readAInt();
            m_dwAngVel = file.readAInt();
            m_dwStartAngle = file.readAInt();
            m_dwOnEnd = file.readAInt();

            r_StartX = ho.hoX;
            r_StartY = ho.hoY;
            r_FinalX = m_dwFinalX;
            r_FinalY = m_dwFinalY;
            r_CurrentX = r_StartX;
            r_CurrentY = r_StartY;
            r_Amp = m_dwAmp;
            r_AngVel = (m_dwAngVel * 0.01745329251994329576923690768489) / 50;
            r_CurrentAngle = m_dwStartAngle * 0.01745329251994329576923690768489;
            // Without the MFLAG1_MOVEATSTART bit the movement begins stopped and waits for start.
            r_Stopped = (m_dwFlags & MFLAG1_MOVEATSTART) == 0;
            r_OnEnd = m_dwOnEnd;
            r_Speed = m_dwSpeed;
            ho.roc.rcSpeed = r_Speed;

            r_Angle = System.Math.Atan2(r_FinalY - r_StartY,
                r_FinalX - r_StartX);
            r_Cx = System.Math.Cos(r_Angle + 1.5707963267948966);
            r_Cy = System.Math.Sin(r_Angle + 1.5707963267948966);
            if (r_Speed != 0)
            {
                r_Dx = System.Math.Cos(r_Angle) * (r_Speed / 50.0);
                r_Dy = System.Math.Sin(r_Angle) * (r_Speed / 50.0);
                if (System.Math.Abs(r_Dx) > 0.0001)
                    r_Steps = System.Math.Abs((r_FinalX - r_StartX) / r_Dx);
                else if (System.Math.Abs(r_Dy) > 0.0001)
                    r_Steps = System.Math.Abs((r_FinalY - r_StartY) / r_Dy);
                else
                    r_Steps = 0;
            }
            else
            {
                r_Dx = 0;
                r_Dy = 0;
                r_Steps = 0;
            }
            return;
        }

        private bool r_Stopped;	
        private int r_OnEnd;
        private int r_Speed;	
        private int r_StartX;
        private int r_StartY;
        private int r_FinalX;
        private int r_FinalY;
        private double r_Dx;
        private double r_Dy;
        /// <summary>
        /// Remaining steps to the final point; may be fractional, and only values above 0 let move
        /// advance.
        /// </summary>
        private double r_Steps;	
        private double r_Angle;	
        private double r_Amp;	
        private double r_AngVel;
        private double r_CurrentAngle;	
        private double r_Cx;	
        private double r_Cy;
        /// <summary>
        /// Path point without the sine offset, kept as doubles so sub-pixel steps accumulate.
        /// </summary>
        private double r_CurrentX;	
        private double r_CurrentY;
        private const int MFLAG1_MOVEATSTART = (1);
        private const int LEF_TIMEDMVTS = 0x8000;
        /// <summary>
        /// Raw values read by initialize; after that only m_dwStartAngle is reused, by reset, and
        /// A_SETSTARTANGLE can change it.
        /// </summary>
        private Int32 m_dwFlags;
        private Int32 m_dwSpeed;			
        private Int32 m_dwFinalX;			
        private Int32 m_dwFinalY;			
        private Int32 m_dwAmp;  			
        private Int32 m_dwAngVel;			
        private Int32 m_dwStartAngle;		
        private Int32 m_dwOnEnd;

        /// <summary>
        /// End-of-path modes, matched by move and by the A_SETONEND action.
        /// </summary>
        private const int
			ONEND_STOP = 0,
			ONEND_RESET = 1,
			ONEND_BOUNCE = 2,
			ONEND_REVERSE = 3;

        /// <summary>
        /// Codes received by actionEntry; A_ codes change state and E_ codes return values.
        /// </summary>
        private const int
			A_SETSPEED = 3545,
			A_SETSTARTX = 3546,
			A_SETSTARTY = 3547,
			A_SETFINALX = 3548,
			A_SETFINALY = 3549,
			A_SETAMP = 3550,
			A_SETANGVEL = 3551,
			A_SETSTARTANGLE = 3552,
			A_SETCURRENTANGLE = 3553,
			E_SPEED = 3554,
			E_STARTX = 3555,
			E_STARTY = 3556,
			E_FINALX = 3557,
			E_FINALY = 3558,
			E_AMP = 3559,
			E_ANGVEL = 3560,
			E_STARTANGLE = 3561,
			E_CURRENTANGLE = 3562,
			A_RESET = 3563,
			A_SETONEND = 3564;

    }
}

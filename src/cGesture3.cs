/*
 * Turns proximity readings from three pads into press, hold and release events, then into
 * multi-pad hold events and two-pad swipe gestures. Do_Gesture3 is called once per sample:
 * Get_Button_Event updates each pad's press record in last_button and fills b, then
 * Process_Buttons3 handles pads held together and Process_Gesture3 handles releases. A release
 * event overrides any hold result from the same sample. Swipes need state kept between calls:
 * last_button_released holds the previous release, and last_min holds the last hold count that was
 * reported.
 */
using System;

namespace LorviBex
{
    /// <summary>
    /// The three pads, as indexes into the button arrays.
    /// </summary>
    enum eButton { Button_BL = 0, Button_BR = 1, Button_TR = 2 }

    class cGesture3
    {
        /// <summary>
        /// Previous release that Process_Gesture3 compares against; it starts cleared, with
        /// button_released false, so the first release only primes it.
        /// </summary>
        sButtonEvent last_button_released;
        
        DateTime currentDate = DateTime.Now;
        DateTime Gesture_Start_Date = DateTime.Now;
        DateTime Gesture_Stop_Date = DateTime.Now;

        /// <summary>
        /// Events for the current sample, indexed by eButton and rewritten on every Do_Gesture3
        /// call.
        /// </summary>
        public sButtonEvent[] b = new sButtonEvent[3];
        
        /// <summary>
        /// 5,000,000 ticks of 100 ns each is 0.5 s; it sets both the hold-step length and the
        /// longest gap allowed between the two releases of a swipe.
        /// </summary>
        int delay = 5000000;  //1/2 second in C# ticks
        /// <summary>
        /// Values from 3 up to detect_thresh - 1 neither press nor release a pad, so a reading near
        /// one threshold does not toggle the pad on every sample.
        /// </summary>
        int release_thresh = 2; // prox value to release a button
        int detect_thresh = 4; // prox value implying a new press is encountered
        /// <summary>
        /// Press record per pad: time is the press tick count, or 0 while the pad is up. Only
        /// indexes 0 to 2 are used.
        /// </summary>
        sButtonState[] last_button = new sButtonState[8];
        /// <summary>
        /// Hold count last reported by Process_Buttons3, shared by all three pad combinations;
        /// Do_Gesture3 resets it on every release.
        /// </summary>
        int last_min;

        /// <summary>
        /// Plain int copies of the enum values, used for comparisons in Process_Gesture3.
        /// </summary>
        static int mBL = (int)eButton.Button_BL;
        static int mBR = (int)eButton.Button_BR;
        static int mTR = (int)eButton.Button_TR;

        public cGesture3()
        {
            last_button_released = Cleared_Button();
            last_button[(int)eButton.Button_BL].time = 0;
            last_button[(int)eButton.Button_BR].time = 0;
            last_button[(int)eButton.Button_TR].time = 0;
            last_min = 0;
        }

        public sGesture3_Events Do_Gesture3(sGesData g)
        {
            sGesture3_Events GestureEvents = new sGesture3_Events();
            // If no pad reports an event, the cleared result is returned as is, with every flag
            // false.
            GestureEvents = Cleared_Events();

            b[(int)eButton.Button_BL] = Get_Button_Event((int)eButton.Button_BL, g.lb);
            b[(int)eButton.Button_BR] = Get_Button_Event((int)eButton.Button_BR, g.rb);
            b[(int)eButton.Button_TR] = Get_Button_Event((int)eButton.Button_TR, g.rt);

            bool any_button_event = (b[(int)eButton.Button_BL].button_event) ||
                                    (b[(int)eButton.Button_BR].button_event) ||
                                    (b[(int)eButton.Button_TR].button_event);
            if (!any_button_event)
                return GestureEvents;


            bool any_multi_press = (b[(int)eButton.Button_BL].button_held) ||
                                   (b[(int)eButton.Button_BR].button_held) || 
                                   (b[(int)eButton.Button_TR].button_held);
            // Only hold events reach the combination logic; a fresh press or a release alone does
            // not.
            if (any_multi_press)
            {
                GestureEvents = Process_Buttons3();
            }

            // A release is checked after holds, so its gesture result replaces any hold result
            // from this sample. Resetting last_min lets the next hold sequence report its first
            // count again.
            if (released_button(b) >= 0)
            {
                GestureEvents = Process_Gesture3();
                last_min = 0;
            }

            return GestureEvents;
        }

        public sButtonEvent Cleared_Button()
        {
            sButtonEvent t = new sButtonEvent();
            t.button = -1;
            t.button_pushed = false;
            t.button_held = false;
            t.button_released = false;
            t.button_count = 0;
            t.time_stamp = 0;
            return t;
        }
        /// <summary>
        /// Returns an event for this sample, or a cleared event carrying only the pad index when
        /// nothing changed. It updates last_button[button] on press and on release.
        /// </summary>
        public sButtonEvent Get_Button_Event(int button, int data)
        {
            sButtonEvent b = Cleared_Button();
            b.button = button;
            long Tdelta;
            int counter;
            
            /* Process release first */
            if (data <= release_thresh)
            {
                /* only release if this button was still detected */
                if (last_button[button].time == 0)
                    return b;

                b.button_released = true;
                b.button_event = true;
                b.button_count = last_button[button].count;
                b.time_stamp = System.DateTime.Now.Ticks;
                // Clearing time marks the pad as up, so the next reading of detect_thresh or more
                // counts as a new press.
                last_button[button].count = 0;  // count resets here
                last_button[button].time = 0;
                return b;
            }

            // A pad that is still down gives no event for its first half second, then a hold event
            // per sample. Its count is the number of whole half-seconds since the press, e.g. 1.2
            // s = 12,000,000 ticks / 5,000,000 = 2.
            if (last_button[button].time != 0)
            {
                /* ---> Multi press */
                Tdelta = System.DateTime.Now.Ticks - last_button[button].time;
                if (Tdelta < delay)  //1/2 second in C# ticks
                    return b;

                counter = (int)(Tdelta / delay);
                if (last_button[button].count == counter)
                    return b;

                b.button_count = counter;
                b.button_held = true;
                b.button_event = true;
                b.time_stamp = System.DateTime.Now.Ticks;
                return b;
            }
            else
            {
                /* check for first press */
                if (data >= detect_thresh)
                {
                    /* new button press ---> button down */
                    last_button[button].count = 0;
                    last_button[button].time = System.DateTime.Now.Ticks;

                    b.button_count = 0;
                    b.button_pushed = true;
                    b.button_event = true;
                    b.time_stamp = last_button[button].time;
                    return b;
                }
                else
                    return b;
            }
        }

        /// <summary>
        /// Finds the first pad released in this sample, checking in the order BL, BR, TR; returns
        /// -1 if none. Only one release per sample is used.
        /// </summary>
        public int released_button(sButtonEvent[] b)
        {
            if (b[(int)eButton.Button_BL].button_released)
                return (int)eButton.Button_BL;
            else if (b[(int)eButton.Button_BR].button_released)
                return (int)eButton.Button_BR;
            else if (b[(int)eButton.Button_TR].button_released)
                return (int)eButton.Button_TR;
            else
                return -1;
        }

        /// <summary>
        /// Starts at 0, so the result is never below zero.
        /// </summary>
        public int max_count(sButtonEvent[] b)
        {
            int m = 0;
            if (b[(int)eButton.Button_BL].button_count > m)
                m = b[(int)eButton.Button_BL].button_count;
            if (b[(int)eButton.Button_BR].button_count > m)
                m = b[(int)eButton.Button_BR].button_count;
            if (b[(int)eButton.Button_TR].button_count > m)
                m = b[(int)eButton.Button_TR].button_count;
            return m;
        }
        /// <summary>
        /// Starts at 10, so counts of 10 or more give 10.
        /// </summary>
        public int min_count(sButtonEvent[] b)
        {
            int m = 10;
            if (b[(int)eButton.Button_BL].button_count < m)
                m = b[(int)eButton.Button_BL].button_count;
            if (b[(int)eButton.Button_BR].button_count < m)
                m = b[(int)eButton.Button_BR].button_count;
            if (b[(int)eButton.Button_TR].button_count < m)
                m = b[(int)eButton.Button_TR].button_count;
            return m;
        }
        public int min_count(int a, int b)
        {
            if (a < b) return (a); else return (b);
        }

        /// <summary>
        /// Builds a swipe from two releases in a row less than delay apart. Gesture_Length is the
        /// gap in milliseconds, since there are 10,000 ticks per ms; a 3,000,000-tick gap gives
        /// 300.
        /// </summary>
        public sGesture3_Events Process_Gesture3()
        {
            sGesture3_Events GestureEvent = Cleared_Events();
            int released = released_button(b);
            int last = last_button_released.button;

            // First release since construction: store it and report nothing.
            if (!last_button_released.button_released)
            {
                last_button_released = b[released];
                return GestureEvent;
            }

            long olddelta = b[released].time_stamp - last_button_released.time_stamp;
            // A gap over half a second starts a new sequence with this release as its first step.
            if (olddelta > delay) /* check if last touch was too old */
            {
                last_button_released = b[released];
                return GestureEvent;
            }
            GestureEvent.Gesture_Length = olddelta / 10000;
            GestureEvent.New_Event = true;
            if (released == mBR && last == mBL)
            {
                GestureEvent.Gesture_Bottom_LR_Event = true;
                last_button_released = b[released];
                return GestureEvent;
            }
            else if (released == mBL && last == mBR)
            {
                GestureEvent.Gesture_Bottom_RL_Event = true;
                last_button_released = b[released];
                return GestureEvent;
            }
            else if (released == mTR && last == mBR)
            {
                GestureEvent.Gesture_Right_BT_Event = true;
                last_button_released = b[released];
                return GestureEvent;
            }
            else if (released == mBR && last == mTR)
            {
                GestureEvent.Gesture_Right_TB_Event = true;
                last_button_released = b[released];
                return GestureEvent;
            }
            else
            {
                GestureEvent.New_Event = true;
                return GestureEvent;
            }
        }

        /// <summary>
        /// Reports holds of all three pads, of both bottom pads, or of bottom-right with top-right,
        /// checked in that order. Each one uses the smallest count among the held pads. A count
        /// equal to last_min gives nothing, so each count is reported once per sequence.
        /// </summary>
        public sGesture3_Events Process_Buttons3()
        {
            int count;
            sGesture3_Events ButtonEvent = Cleared_Events();
            if (b[(int)eButton.Button_BL].button_held && b[(int)eButton.Button_BR].button_held && b[(int)eButton.Button_TR].button_held)
            {

                count = min_count(b);
                if (count == last_min) return ButtonEvent;

                last_min = count;
                // For three pads, count 2 (1.0 to 1.5 s) is reported as Down and any other new
                // count as Held. For the two-pad pairs, count 1 is Down.
                if (count == 2)
                    ButtonEvent.Button_Three_Down_Event = true;
                else
                    ButtonEvent.Button_Three_Held_Event = true;

                ButtonEvent.New_Event = true;

                return ButtonEvent;
            }
            else if (b[(int)eButton.Button_BL].button_held && b[(int)eButton.Button_BR].button_held)
            {
                count = min_count(b[(int)eButton.Button_BL].button_count, b[(int)eButton.Button_BR].button_count);
                if (count == last_min) return ButtonEvent;

                last_min = count;
                if (count == 1)
                    ButtonEvent.Button_Bottom_Down_Event = true;
                else
                    ButtonEvent.Button_Bottom_Held_Event = true;
                ButtonEvent.New_Event = true;
                return ButtonEvent;
            }
            else if (b[(int)eButton.Button_BR].button_held && b[(int)eButton.Button_TR].button_held)
            {
                count = min_count(b[(int)eButton.Button_BR].button_count, b[(int)eButton.Button_TR].button_count);
                if (count == last_min) return ButtonEvent;

                last_min = count;
                if (count == 1) 
                     ButtonEvent.Button_Right_Down_Event = true;
                else
                    ButtonEvent.Button_Right_Held_Event = true;
                ButtonEvent.New_Event = true;
                return ButtonEvent;
            }
            else
                return ButtonEvent;
       }

        /// <summary>
        /// Gives a result with all 22 event flags set to false. New_Event and Gesture_Length keep
        /// the default value of a new sGesture3_Events.
        /// </summary>
        private sGesture3_Events Cleared_Events()
        {
            sGesture3_Events GestureEvents = new sGesture3_Events();
            GestureEvents.Button_Bottom_Held_Event = false;
            GestureEvents.Button_BL_Held_Event = false;
            GestureEvents.Button_BR_Held_Event = false;
            GestureEvents.Button_TR_Held_Event = false;
            GestureEvents.Button_Right_Held_Event = false;
            GestureEvents.Button_Three_Held_Event = false;
            GestureEvents.Button_Bottom_Down_Event = false;
            GestureEvents.Button_BL_Down_Event = false;
            GestureEvents.Button_BR_Down_Event = false;
            GestureEvents.Button_TR_Down_Event = false;
            GestureEvents.Button_Right_Down_Event = false;
            GestureEvents.Button_Three_Down_Event = false;
            GestureEvents.Button_BL_Up_Event = false;
            GestureEvents.Button_BR_Up_Event = false;
            GestureEvents.Button_TR_Up_Event = false;
            GestureEvents.Button_Bottom_Up_Event = false;
            GestureEvents.Button_Right_Up_Event = false;
            GestureEvents.Button_Three_Up_Event = false;
            GestureEvents.Gesture_Bottom_LR_Event = false;
            GestureEvents.Gesture_Bottom_RL_Event = false;
            GestureEvents.Gesture_Right_BT_Event = false;
            GestureEvents.Gesture_Right_TB_Event = false;
            return GestureEvents;
        }
    }
}

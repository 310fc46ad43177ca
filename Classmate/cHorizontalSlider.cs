/*
 * Wraps a Win32 trackbar. Each property or method sends one or two trackbar messages through the
 * inherited SendMessage and turns the replies into int, cRange, cSelection or cBoundingBox values.
 * Paired values such as range and selection are read with two separate messages. When written, the
 * lower end goes first without a redraw and the upper end second with one. Scroll messages that
 * the trackbar raises are passed to the parent as slider change events.
 */
using System.Linq;
using System;
using XSharp;
using VO;
using VOWin32APILibrary;


namespace Classmate{
    public unsafe partial class cHorizontalSlider : cControl{
        /// <summary>
        /// TBM_GETPOS equals WM_USER (0x0400), and the other message ids count up from it.
        /// </summary>
        private const uint TBM_GETPOS = 0x0400;
        private const uint TBM_GETRANGEMIN = 0x0401;
        private const uint TBM_GETRANGEMAX = 0x0402;
        private const uint TBM_SETPOS = 0x0405;
        private const uint TBM_SETRANGEMIN = 0x0407;
        private const uint TBM_SETRANGEMAX = 0x0408;
        private const uint TBM_CLEARTICS = 0x0409;
        private const uint TBM_SETSELSTART = 0x040B;
        private const uint TBM_SETSELEND = 0x040C;
        private const uint TBM_GETNUMTICS = 0x0410;
        private const uint TBM_GETSELSTART = 0x0411;
        private const uint TBM_GETSELEND = 0x0412;
        private const uint TBM_CLEARSEL = 0x0413;
        private const uint TBM_SETTICFREQ = 0x0414;
        private const uint TBM_SETPAGESIZE = 0x0415;
        private const uint TBM_GETPAGESIZE = 0x0416;
        private const uint TBM_SETLINESIZE = 0x0417;
        private const uint TBM_GETLINESIZE = 0x0418;
        private const uint TBM_GETTHUMBRECT = 0x0419;
        private const uint TBM_GETCHANNELRECT = 0x041A;

        public virtual cBoundingBox ChannelBoundingBox{
            get{
                VO._winRECT      pciChannelRect;
                cBoundingBox    oBB;

                // The address of the local RECT travels as lParam. The trackbar fills it before
                // SendMessage returns, so the struct is set when GetRect reads it.
                this.SendMessage(TBM_GETCHANNELRECT, 0, (int) &pciChannelRect);

                // The bounding box is filled from a RECT in client coordinates that the trackbar
                // writes.
                oBB = new cBoundingBox(new __Usual[0]);
                oBB.GetRect(&pciChannelRect);
                return(oBB);
            }
        }

        /// <summary>
        /// Line size is the number of positions the thumb moves for one arrow key step.
        /// </summary>
        public virtual int LineSize{
            set{
                this.SendMessage(TBM_SETLINESIZE, 0, value);
            }


            get{
                return(this.SendMessage(TBM_GETLINESIZE, 0, 0));
            }
        }


        /// <summary>
        /// Page size is the number of positions the thumb moves for Page Up or Page Down, or for a
        /// click in the channel.
        /// </summary>
        public virtual int PageSize{
            set{
                this.SendMessage(TBM_SETPAGESIZE, 0, value);
            }


            get{
                return(this.SendMessage(TBM_GETPAGESIZE, 0, 0));
            }
        }


        public virtual int Position{
            set{
                // wParam 1 redraws the thumb at its new position.
                this.SendMessage(TBM_SETPOS, 1, value);
            }


            get{
                // Returns the logical position within the current range, not a pixel offset.
                return(this.SendMessage(TBM_GETPOS, 0, 0));
            }
        }


        public virtual cRange Range{
            set{
                cRange oRange;
                oRange = value;
                // Only the second call redraws, so the control repaints once after both ends are
                // set.
                this.SendMessage(TBM_SETRANGEMIN, 0,    oRange.Min);
                // Setting a cRange of 0 to 100 sends 0 as the minimum with no redraw, then 100 as
                // the maximum with a redraw.
                this.SendMessage(TBM_SETRANGEMAX, 1,    oRange.Max);

            }

            get{
                int     iMin,       iMax;
                cRange  oRange;

                // Each end comes from its own message, so the pair is built from two separate
                // reads.
                iMin    = this.SendMessage(TBM_GETRANGEMIN, 0, 0);
                iMax    = this.SendMessage(TBM_GETRANGEMAX, 0, 0);

                oRange  = new cRange(new __Usual[] { iMin, iMax });

                return(oRange);
            }
        }

        public virtual cSelection Selection{
            set{
                cSelection oSelection;
                oSelection = value;
                // The end call redraws, which covers both ends.
                this.SendMessage(TBM_SETSELSTART,   0, oSelection.Start);
                // Finish is sent as the selection end, so a cSelection from 20 to 40 highlights
                // positions 20 through 40 of the channel.
                this.SendMessage(TBM_SETSELEND,     1, oSelection.Finish);
            }

            get{
                int         iStart,             iFinish;
                cSelection  oSelection;

                iStart      = this.SendMessage(TBM_GETSELSTART, 0, 0);
                iFinish     = this.SendMessage(TBM_GETSELEND, 0, 0);

                oSelection  = new cSelection(new __Usual[] { iStart, iFinish });

                return(oSelection);
            }
        }

        public virtual cBoundingBox ThumbBoundingBox{
            get{
                VO._winRECT      pciThumbRect;
                cBoundingBox    oBB;

                // Works like ChannelBoundingBox, but the trackbar fills the RECT with the thumb's
                // rectangle.
                this.SendMessage(TBM_GETTHUMBRECT, 0, (int) &pciThumbRect);

                oBB = new cBoundingBox(new __Usual[0]);
                oBB.GetRect(&pciThumbRect);

                return oBB;
            }
        }


        public virtual int TickCount{
            get{
                // Passes on the tick count the trackbar reports, with no conversion.
                return(this.SendMessage(TBM_GETNUMTICS, 0, 0));
            }
        }


        /// <summary>
        /// There is no getter, so the frequency cannot be read back through this class.
        /// </summary>
        public virtual int TickFrequency{
            set{
                // Ticks appear every value positions; the control uses this only when it has the
                // auto-ticks style.
                this.SendMessage(TBM_SETTICFREQ, value, 0);
            }
        }


        /// <summary>
        /// Trackbars notify through scroll messages, which go to the parent as slider changes.
        /// </summary>
        public override int _ProcessScrollMsg(cEvent oEvent){
            return oParent.OnSliderChange(new cSliderChangeEvent(new __Usual[] { new __Usual(oEvent) }));
        }


        public virtual void ClearSelection(){
            // wParam 1 redraws the control, so the highlighted part disappears at once.
            this.SendMessage(TBM_CLEARSEL, 1, 0);

            return;
        }


        public virtual void ClearTicks(){
            // wParam 1 redraws, so the removed tick marks vanish without waiting for another
            // paint.
            this.SendMessage(TBM_CLEARTICS, 1, 0);

            return;
        }
    }
}

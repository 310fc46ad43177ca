/*
 * Wraps a scroll bar of the window in hWnd, with nType telling the Win32 scroll bar functions
 * which bar is meant. Page size, position and range each read or write a SCROLLINFO whose fMask
 * names the one field in play, and each write asks for a redraw. Scroll messages are not handled
 * here; they are forwarded to the parent as a cScrollBarChangeEvent.
 */
using System;
using XSharp;
using VO;
using VOWin32APILibrary;


namespace Classmate{
    public unsafe partial class cScrollBar : cControl{
        private const uint ESB_ENABLE_BOTH = 0x0000;
        private const uint ESB_DISABLE_BOTH = 0x0003;
        private const uint SIF_RANGE = 0x0001;
        private const uint SIF_PAGE = 0x0002;
        private const uint SIF_POS = 0x0004;

        /// <summary>
        /// This is the bar type passed to each scroll call below, and its value decides which bar
        /// of hWnd they act on.
        /// </summary>
        protected int nType;

        public override bool Enabled{
            set{                        
                // Both arrows are enabled or disabled together; this property cannot disable just
                // one of them.
                if (value){
                    VOWin32APILibrary.Functions.EnableScrollBar((void*) (IntPtr) this.hWnd, (uint) this.nType, ESB_ENABLE_BOTH);
                } else{
                    VOWin32APILibrary.Functions.EnableScrollBar((void*) (IntPtr) this.hWnd, (uint) this.nType, ESB_DISABLE_BOTH);
				}
            }
        }

        public virtual int PageSize{
            set{
                VO._winSCROLLINFO scrollinfo = default(VO._winSCROLLINFO);
                int nPageSize;

                nPageSize =  value;

                scrollinfo.cbSize = (uint) sizeof(VO._winSCROLLINFO);
                // Only SIF_PAGE is set, so SetScrollInfo changes the page size and leaves range
                // and position alone; the final true redraws the bar.
                scrollinfo.fMask = SIF_PAGE;

                scrollinfo.nPage = (uint) nPageSize;

                VOWin32APILibrary.Functions.SetScrollInfo((void*) (IntPtr) this.hWnd,  this.nType, &scrollinfo, true);
            }
            
            get{
                VO._winSCROLLINFO scrollinfo = default(VO._winSCROLLINFO);
                int nPageSize;

                scrollinfo.cbSize = (uint) sizeof(VO._winSCROLLINFO);
                scrollinfo.fMask =  SIF_PAGE;

                // GetScrollInfo fills only the fields named in fMask, which here is nPage.
                VOWin32APILibrary.Functions.GetScrollInfo((void*) (IntPtr) this.hWnd,   this.nType, &scrollinfo);

                nPageSize =  (int) scrollinfo.nPage;
                return (nPageSize);
            }
        }

        public virtual int Position{
            set{
                VO._winSCROLLINFO scrollinfo = default(VO._winSCROLLINFO);
                int nPosition;

                nPosition =  value;

                scrollinfo.cbSize = (uint) sizeof(VO._winSCROLLINFO);
                scrollinfo.fMask =  SIF_POS;

                scrollinfo.nPos =  nPosition;

                VOWin32APILibrary.Functions.SetScrollInfo((void*) (IntPtr) this.hWnd,  this.nType, &scrollinfo, true);
            }

            get{
                VO._winSCROLLINFO scrollinfo = default(VO._winSCROLLINFO);
                int nPosition;

                scrollinfo.cbSize = (uint) sizeof(VO._winSCROLLINFO);
                scrollinfo.fMask = SIF_POS;

                VOWin32APILibrary.Functions.GetScrollInfo((void*) (IntPtr) this.hWnd,  this.nType, &scrollinfo);

                nPosition =  scrollinfo.nPos;

                return (nPosition);
            }
        }

        public virtual cRange Range{
            set{
                cRange o;
                VO._winSCROLLINFO scrollinfo = default(VO._winSCROLLINFO);

                o =  value;

                scrollinfo.cbSize = (uint) sizeof(VO._winSCROLLINFO);
                // Min and Max go out together in one call under SIF_RANGE, leaving page size and
                // position unchanged.
                scrollinfo.fMask = SIF_RANGE;

                scrollinfo.nMin = o.Min;
                scrollinfo.nMax = o.Max;

                VOWin32APILibrary.Functions.SetScrollInfo((void*) (IntPtr) this.hWnd,  this.nType, &scrollinfo, true);
            }

            get{
                VO._winSCROLLINFO scrollinfo = default(VO._winSCROLLINFO);

                scrollinfo.cbSize = (uint) sizeof(VO._winSCROLLINFO);
                scrollinfo.fMask = SIF_RANGE;

                VOWin32APILibrary.Functions.GetScrollInfo((void*) (IntPtr) this.hWnd,   this.nType, &scrollinfo);

                return (new cRange(new __Usual[] { scrollinfo.nMin, scrollinfo.nMax }));
            }

        }


        public override int _ProcessScrollMsg(cEvent oEvent) {
            // Scroll notifications go to the parent's OnScrollBarChange wrapped in a
            // cScrollBarChangeEvent, and its result is returned.
            return oParent.OnScrollBarChange(new cScrollBarChangeEvent(new __Usual[] { new __Usual(oEvent) }));
        }


        /// <summary>
        /// Hide and Show switch the bar with ShowScrollBar and its bar type rather than the
        /// inherited window calls; Show ignores its argument.
        /// </summary>
        public override bool Hide() {
            return (VOWin32APILibrary.Functions.ShowScrollBar((void*) (IntPtr) this.hWnd, this.nType, false));
        }


        public override bool Show(int nNotUsed){
            return (VOWin32APILibrary.Functions.ShowScrollBar((void*) (IntPtr) this.hWnd, this.nType, true));
        }
    }
}

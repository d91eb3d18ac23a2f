/*
 * Declares the delegate signatures, enums and small Fitting holder that the dialog shares with
 * other classes, plus wrappers that fire the dialog's close, new-part and model-load delegates.
 * The static constructor fills the localized name arrays once and sets the class-wide defaults
 * before any instance or static member is used. Program.Main may overwrite CurrentTool after that.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;

namespace BelriRen
{
    public partial class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// The parameter matches the single List&lt;ModelObject&gt; that ObjectPicker.PickSnakes
        /// passes through Invoke once it has filtered the picks to Beam and PolyBeam objects.
        /// </summary>
        public delegate void AddSnakeItem(List<ModelObject> snakes);
        /// <summary>
        /// The parameter matches the List&lt;ModelObject&gt; that ObjectPicker.PickParts passes
        /// through Invoke after its type filter.
        /// </summary>
        public delegate void AddPartItem(List<ModelObject> modelObjects);
        public delegate void firstSelected(int index);
        public delegate void CloseDialog();
        public delegate void selectedNewPart();
        public delegate void newLoadModel();
        public delegate void SetProgres(int number);
        /// <summary>
        /// None is the first member, so an unset TypeFilters field defaults to None.
        /// </summary>
        public enum TypeFilters { None, Exclude, Only, IgnoreInvisible };
        internal enum TypeOfVolume { TSVolume, BoxVolume };
        /// <summary>
        /// The static constructor sets TruckLoadTool; Program.Main sets it again and drops to
        /// SequencerTool when its second permission check fails.
        /// </summary>
        internal enum TypeOfTool { SequencerTool, TruckLoadTool };
        public enum TypeOfUI { SequencerUI, TruckLoadUI, CustomUI };
        internal enum TypeOfSnake { Full, Orthogonal, ZigZag };


        /// <summary>
        /// this is small class to store part and it's fittings
        /// </summary>
        public class Fitting
        {
            /// <summary>
            /// initialisation of temporary fitting 
            /// </summary>
            /// <param name="inputFitting"></param>
            /// <param name="use"></param>
            public Fitting(TSM.Fitting inputFitting, bool use)
            {
                // Both values are stored as given; useOnFirst is only a flag carried alongside the
                // model fitting.
                useOnFirst = use;
                fitting = inputFitting;
            }

            public bool useOnFirst;
            public TSM.Fitting fitting;
        }

        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        private void RaiseCloseDialog()
        {
            // Each Raise method calls its delegate field and nothing else, so the call reaches
            // whatever handler is assigned to that field at that moment.
            closeDialogDelegate();
        }

        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        private void RaiseSelectedNewPart()
        {
            selectedNewPartDelegate();
        }

        /// <summary>
        /// checked on Apr 20th 2013
        /// </summary>
        private void RaiseNewModelLoad()
        {
            newModelLoadDelegate();
        }

        /// <summary>
        /// A static constructor runs once, before the first instance is created or any static
        /// member is touched, so typeNames, optionNames and the defaults are ready before Main
        /// reads or writes CurrentTool.
        /// </summary>
        static MainDialog()
        {
            // 48 entries, indexed 0 to 47 as the trailing comments mark; code elsewhere refers to
            // entries by position, so inserting or reordering entries shifts every later index.
            typeNames = new string[]
            {
       StringResourceCache.GetCachedString(7897), StringResourceCache.GetCachedString(2531), StringResourceCache.GetCachedString(2534), StringResourceCache.GetCachedString(2457), StringResourceCache.GetCachedString(2460), //00-04
       StringResourceCache.GetCachedString(2455), StringResourceCache.GetCachedString(2442), StringResourceCache.GetCachedString(2445), StringResourceCache.GetCachedString(2432), StringResourceCache.GetCachedString(2491), //05-09
       StringResourceCache.GetCachedString(2494), StringResourceCache.GetCachedString(2481), StringResourceCache.GetCachedString(2484), StringResourceCache.GetCachedString(2479), StringResourceCache.GetCachedString(2466), //10-14
       StringResourceCache.GetCachedString(2469), StringResourceCache.GetCachedString(3672), StringResourceCache.GetCachedString(3667), StringResourceCache.GetCachedString(3670), StringResourceCache.GetCachedString(3657), //15-19
       StringResourceCache.GetCachedString(3660), StringResourceCache.GetCachedString(3654), StringResourceCache.GetCachedString(3704), StringResourceCache.GetCachedString(3698), StringResourceCache.GetCachedString(3700), //20-24
       StringResourceCache.GetCachedString(3694), StringResourceCache.GetCachedString(3680), StringResourceCache.GetCachedString(3610), StringResourceCache.GetCachedString(3612), StringResourceCache.GetCachedString(3606), //25-29
       StringResourceCache.GetCachedString(3592), StringResourceCache.GetCachedString(3586), StringResourceCache.GetCachedString(3588), StringResourceCache.GetCachedString(3646), StringResourceCache.GetCachedString(3632), //30-34
       StringResourceCache.GetCachedString(3626), StringResourceCache.GetCachedString(3628), StringResourceCache.GetCachedString(3622), StringResourceCache.GetCachedString(3800), StringResourceCache.GetCachedString(3794), //35-39
       StringResourceCache.GetCachedString(3796), StringResourceCache.GetCachedString(3790), StringResourceCache.GetCachedString(3776), StringResourceCache.GetCachedString(3834), StringResourceCache.GetCachedString(3836), //40-44
       StringResourceCache.GetCachedString(3830), StringResourceCache.GetCachedString(3816), StringResourceCache.GetCachedString(3810)                                                                                     //45-47
            };//end of array
            // Index 0 is an empty string, so the four cached strings sit at indices 1 to 4.
            optionNames = new string[]
                           { "",
                        StringResourceCache.GetCachedString(5980), StringResourceCache.GetCachedString(1478),
        StringResourceCache.GetCachedString(1531), StringResourceCache.GetCachedString(1535)
                           };
            FilterFileSuffix = StringResourceCache.GetCachedString(8281);
            PollInterval = 100;
            // Default UI before any instance exists; CurrentTool below is also overwritten by
            // Program.Main.
            selectedUI = TypeOfUI.SequencerUI;
            CurrentTool = TypeOfTool.TruckLoadTool;
        }
    } 
}

/*
 * Provides one method that returns true whatever tag array it receives, and another that returns
 * an empty tag array.
 */
using Kernel.Tag;
using ValroVo.CustomLogic;
using System.Runtime.CompilerServices;

namespace ValroVo.CustomLogic
{
    public class RuleBasedSystem
    {
        public object Func____ed4d989a_e708_4a87_a852_8cb765001d95(ITagProperty[] Dynamic_Tag_Var_For_Script)
        {
            // The argument is never read, so a null or empty array still yields a boxed true.
            return true;
        }

        public Kernel.Tag.ITagProperty[] GetTagsed4d989a_e708_4a87_a852_8cb765001d95()
        {
            return new Kernel.Tag.ITagProperty[] { };
        }
    }
}

/*
 * Checks the rule's two members together: it asks for no input tags, and evaluating it on that
 * empty array, or on null, yields true.
 */
using ValroVo.CustomLogic;
using Xunit;

namespace Tests
{
    public class RuleBasedSystemTests
    {
        [Fact]
        public void RuleAnswersTrueForItsOwnTagsAndForNull()
        {
            RuleBasedSystem rule = new RuleBasedSystem();
            Kernel.Tag.ITagProperty[] tags = rule.GetTagsed4d989a_e708_4a87_a852_8cb765001d95();
            Assert.Empty(tags);
            Assert.Equal(true, rule.Func____ed4d989a_e708_4a87_a852_8cb765001d95(tags));
            Assert.Equal(true, rule.Func____ed4d989a_e708_4a87_a852_8cb765001d95(null));
        }
    }
}

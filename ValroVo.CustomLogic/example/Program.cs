// Does the host kernel's part: asks the rule for its input tags, evaluates it on them and prints the result.
var rule = new ValroVo.CustomLogic.RuleBasedSystem();
Console.WriteLine(rule.Func____ed4d989a_e708_4a87_a852_8cb765001d95(rule.GetTagsed4d989a_e708_4a87_a852_8cb765001d95()));

/*
 * Draws 200 times with weights 0,3,0,1,0: rolls 0 to 2 pick group 1 and roll 3 picks group 3.
 */
using Xunit;

public class ABTestManagerTests
{
    [Fact]
    public void SetWithWeightsNeverPicksAGroupOfWeightZero()
    {
        for (int i = 0; i < 200; i++)
        {
            ABTestManager.SetWithWeights(new int[] { 0, 3, 0, 1, 0 });
            Assert.Contains(ABTestManager.Group, new[] { 1, 3 });
        }
    }
}

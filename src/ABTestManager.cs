public class ABTestManager
{
    private static System.Random random = new System.Random();

    public static int Group;

    // Picks group i with the chance weights[i] / the sum of the weights.
    public static void SetWithWeights(int[] weights)
    {
        int total = 0;
        foreach (int weight in weights)
        {
            total += weight;
        }

        // For weights {1, 3}, a roll of 0 gives group 0 and a roll of 1 to 3 gives group 1. With
        // no weights, or all zero, Group stays unchanged.
        int roll = random.Next(total);
        for (int i = 0; i < weights.Length; i++)
        {
            if (roll < weights[i])
            {
                Group = i;
                return;
            }
            roll -= weights[i];
        }
    }
}

/*
 * Stand-in for the GreedyGame ad network's Unity agent (GreedyGame.Runtime): it prints what it is
 * asked to do.
 */
using System;

namespace GreedyGame.Runtime
{
    public class GreedyGameAgent
    {
        public static GreedyGameAgent Instance { get; } = new GreedyGameAgent();
        public void startEventRefresh() => Console.WriteLine("GreedyGame: event refresh started");
        public void showEngagementWindow(string unitId) => Console.WriteLine("GreedyGame: engagement window " + unitId);
    }
}

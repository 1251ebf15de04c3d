// Injected where the dungeon team changes; the team choice is sent at once, so nothing waits here.
public class DelaySendSelectTeamManager
{
}

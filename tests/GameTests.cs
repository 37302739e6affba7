/*
 * Drives a Level through the stub engine frame by frame and checks its countdown, walking,
 * jumping, mouse look, moving walls, finish timing and restart. Each test builds a fresh Level.
 * Each Step string gives a frame count, then the inputs held for those frames: axis=value pairs or
 * bare button and key names.
 */
using UnityEngine;
using Xunit;

// One class, so no two tests share the engine's static Time, Input and Cursor at once.
public class GameTests
{
	/// <summary>
	/// Runs the 130 frames after which the countdown shows GO!, so tests that start here can move
	/// the player at once.
	/// </summary>
	private static Level Started()
	{
		Level level = new Level();
		level.Step("130");
		return level;
	}

	[Fact]
	public void CountdownHoldsThePlayerUntilGo()
	{
		Level level = new Level();
		level.Step("1 Vertical=1");
		Assert.Equal("3", level.countdownText.text);
		level.Step("50 Vertical=1");
		Assert.Equal("2", level.countdownText.text);
		level.Step("50 Vertical=1");
		Assert.Equal("1", level.countdownText.text);
		Assert.Equal(0f, level.Player.transform.position.z);
		level.Step("29");
		Assert.Equal("GO!", level.countdownText.text);
		Assert.True(level.countdownText.enabled);
		level.Step("50");
		Assert.False(level.countdownText.enabled);
	}

	[Fact]
	public void WalkingFollowsTheWayThePlayerFaces()
	{
		Level level = Started();
		level.Step("50 Vertical=1");
		Assert.Equal(12, level.Player.transform.position.z, 0.01);
		level.Step("50 Horizontal=1");
		Assert.Equal(12, level.Player.transform.position.x, 0.01);
		// One frame of Mouse_X=45 turns the player to face +x, so the next 12 units all go to x
		// (12 to 24) and z stays at 12.
		level.Step("1 Mouse_X=45");
		level.Step("50 Vertical=1");
		Assert.Equal(24, level.Player.transform.position.x, 0.01);
		Assert.Equal(12, level.Player.transform.position.z, 0.01);
	}

	[Fact]
	public void JumpsTwiceAtMostBeforeLanding()
	{
		Level level = Started();
		level.Step("1 Jump");
		level.Step("50");
		float falling = level.Player.transform.position.y;
		level.Step("1 Jump");
		level.Step("10");
		Assert.True(level.Player.transform.position.y > falling);
		level.Step("50");
		falling = level.Player.transform.position.y;
		// A third jump before landing does nothing, so the player is lower after 10 frames; once
		// landed at 0, a jump works again.
		level.Step("1 Jump");
		level.Step("10");
		Assert.True(level.Player.transform.position.y < falling);
		level.Step("300");
		Assert.Equal(0f, level.Player.transform.position.y);
		level.Step("1 Jump");
		Assert.True(level.Player.transform.position.y > 0);
	}

	[Fact]
	public void MouseLooksUpAndDownNoFurtherThanStraight()
	{
		Cursor.lockState = CursorLockMode.None;
		Level level = new Level();
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
		level.Step("1 Mouse_Y=10");
		// 0.34 is about sin 20°, the pitch after one frame of Mouse_Y=10; ten more would pass
		// straight up, so forward.y stops at 1, and going down stops at -1.
		Assert.Equal(0.34, level.Camera.transform.forward.y, 0.01);
		level.Step("10 Mouse_Y=10");
		Assert.Equal(1, level.Camera.transform.forward.y, 0.01);
		level.Step("20 Mouse_Y=-10");
		Assert.Equal(-1, level.Camera.transform.forward.y, 0.01);
	}

	[Fact]
	public void WallsCloseInTurnAtMaxMoveAndSpreadBack()
	{
		Level level = new Level();
		level.cycle.MaxMove = 4;
		// With MaxMove 4, each wall is 2 in after 50 frames, turns at 4, is back to 2 after 150
		// frames and home after 200.
		foreach((string frames, float moved) in new[] { ("50", 2f), ("100", 2f), ("50", 0f) })
		{
			level.Step(frames);
			Assert.Equal(-12 + moved, level.Wall.transform.position.x, 0.1);
			Assert.Equal(12 - moved, level.Wall2.transform.position.x, 0.1);
		}
	}

	[Fact]
	public void FinishStopsTheTimeAndKeepsTheBest()
	{
		Level level = Started();
		level.Step("250 Vertical=1");
		level.Step("50 Vertical=1");
		// At 12 units per 50 frames the player would reach 72, so stopping at 50.16 shows the
		// finish halted movement.
		Assert.Equal(50.16, level.Player.transform.position.z, 0.01);
		Assert.Equal("Best time: 4.26", level.timeText.text);
		Assert.Equal("Press R to restart", level.countdownText.text);
		level.Step("1 r");
		level.Step("230");
		level.Step("250 Vertical=1");
		Assert.Equal("Best time: 4.26", level.timeText.text);
	}

	[Fact]
	public void RestartPutsThePlayerBackAfterTheFinishOnly()
	{
		Level level = Started();
		level.Step("50 Vertical=1");
		// Before the finish, R changes nothing: z stays 12 and the running time is still shown.
		level.Step("1 r");
		Assert.Equal(12, level.Player.transform.position.z, 0.01);
		Assert.StartsWith("Time: ", level.timeText.text);
		level.Step("250 Vertical=1");
		level.Step("1 r");
		Assert.Equal(level.Spawner.transform.position, level.Player.transform.position);
		level.Step("1");
		Assert.Equal("3", level.countdownText.text);
		level.Step("130");
		Assert.Equal("GO!", level.countdownText.text);
	}
}

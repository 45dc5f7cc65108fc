/*
 * Plays rounds on a fresh scene by calling the bird's trigger handler directly and using the Scene
 * helpers Point and Hit. It then checks the score, hearts, record text and saved PlayerPrefs, and
 * where the level pieces, bird and camera sit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : SceneTest
{
    [Fact]
    public void PointScoresAStarAndGoesWhileOtherTriggersCountNothing()
    {
        Play();
        // The Up trigger is sent first; since the count is only 1 after Point, that trigger adds
        // nothing.
        Scene.Bird.SendMessage("OnTriggerEnter2D", GameObject.Find("Up").GetComponent<Collider2D>());
        Assert.True(Scene.Point());
        Assert.Equal(1, Scene.PointManager.Points);
        Assert.Equal("1", Scene.PointManager.PointText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Stars"));
        // The scored point object is gone, as no Point-tagged object remains.
        Assert.Empty(GameObject.FindGameObjectsWithTag("Point"));
    }

    [Fact]
    public void HitWithHeartsLeftTakesOneAndTurnsOffThatObstacle()
    {
        Play();
        // One hit leaves 2 hearts with the game still running, and turns off all four colliders of
        // that obstacle, so a second Hit finds nothing to hit.
        Assert.True(Scene.Hit());
        Scene.Wait(0.5f);
        Assert.Equal(2, Scene.Statistics.HeartCount);
        Assert.False(Scene.Menu.GameStop);
        Transform obstacle = GameObject.Find("Obstacle").transform;
        foreach (string part in new[] { "UpObstacle", "DownObstacle", "Up", "Down" })
            Assert.False(obstacle.FindChild(part).GetComponent<PolygonCollider2D>().enabled);
        Assert.False(Scene.Hit());
    }

    [Fact]
    public void LastHeartEndsEachRunWithItsResultAndKeepsTheRecord()
    {
        // With one heart, the first hit ends the run.
        Scene.Statistics.HeartStart = 1;
        Play();
        Scene.Point();
        Scene.Hit();
        Scene.Wait(0.5f);
        Assert.True(Scene.Menu.GameStop);
        Assert.Equal("NEW RECORD: 1", Scene.ObstacleMenager.Record.text);
        Assert.Equal(1, PlayerPrefs.GetInt("BestResult"));
        Assert.Equal("0", Scene.PointManager.PointText.text);
        Assert.True(Scene.Menu.GUITra[0].gameObject.activeSelf);
        Assert.Equal(1, Scene.Menu.GUIT[4].color.a);

        // A second run scoring 0 shows RESULT rather than NEW RECORD, and the saved best of 1 is
        // kept.
        Scene.Menu.ButtonPlay();
        Scene.Wait(1);
        Scene.Hit();
        Scene.Wait(0.5f);
        Assert.True(Scene.Menu.GameStop);
        Assert.Equal("RESULT: 0", Scene.ObstacleMenager.Record.text);
        Assert.Equal(1, PlayerPrefs.GetInt("BestResult"));
    }

    [Fact]
    public void RoundMovesTheBirdTheCameraAndTheLevelOn()
    {
        Play();
        float start = Scene.Bird.transform.position.x;
        Scene.Wait(6);
        float x = Scene.Bird.transform.position.x;
        // In 6 s the bird moves more than 15 units, the camera follows it on x, terrain has
        // advanced to id 2, and some piece is placed more than 10 units ahead.
        Assert.True(x > start + 15);
        Assert.Equal(x, Scene.Camera.transform.position.x);
        Assert.Equal(2, Scene.GenerateTeren.IdTerrain);
        Assert.Contains(GameObject.FindGameObjectsWithTag("ObjectDelete"), g => g.transform.position.x > x + 10);
    }

    [Fact]
    public void RunEndClearsThePlacedPiecesAndPutsBirdAndCameraBack()
    {
        Scene.Statistics.HeartStart = 1;
        Play();
        Scene.Wait(6);
        Scene.Hit();
        Scene.Wait(0.5f);
        GameObject[] pieces = GameObject.FindGameObjectsWithTag("ObjectDelete");
        // After the run ends only the three starting pieces remain, at x 0, 9 and 16.57. The bird
        // and camera are back at 1.44, and the terrain and obstacle counters are reset.
        Assert.Equal(new[] { "Obstacle", "Terrain", "Terrain (1)" }, pieces.Select(p => p.name).OrderBy(n => n));
        Assert.Equal(new[] { 0, 9, 16.57f }, pieces.Select(p => p.transform.position.x).OrderBy(n => n));
        Assert.Equal(1.44f, Scene.Bird.transform.position.x);
        Assert.Equal(1.44f, Scene.Camera.transform.position.x);
        Assert.Equal(1, Scene.GenerateTeren.IdTerrain);
        Assert.Equal(1, Scene.GenerateTeren.IdObstacle);
        Assert.Equal(0, Scene.GenerateTeren.AddPositionX);
        // The bird's Fly flag is set again for the next run.
        Assert.True(Scene.Bird.GetComponent<Animator>().GetBool("Fly"));
    }
}

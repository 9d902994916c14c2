/*
 * Scenery tests. The house elevator rides up floor by floor and back down while the toon stays in
 * contact, then stops when contact ends. On the playground, the HQ sign turns, the clock hands
 * follow the system time, the camera orbits its target, a 3D label turns toward the toon, and
 * particles draw on the Foreground layer.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneryTests : SceneTest
{
	[Fact]
	public void The_house_elevator_carries_the_toon_and_the_cube_up_floor_by_floor_and_back_down()
	{
		// The saved count of defeated cogs must show on the NB_Cog text mesh.
		PlayerPrefs.SetInt("Nombre de Cogs battus", 7);
		Run(@"scene Toon_House
			new Toon_Prototype_1 house_elevator
			new Cube_003
			new NB_Cog TextMesh
			new Elevator tag=House_Elevator
			set Cube_003 Transform.position 0,5,0
			set Toon_Prototype_1 Transform.position 0,10,0
			run 0.02");
		Assert.Equal("7", Get<TextMesh>("NB_Cog").text);
		Transform cube = Obj("Cube_003").transform, toon = Obj("Toon_Prototype_1").transform;

		// After 1.9 s of contact the cube has not moved, so the ride starts only after a wait.
		Run("collide Toon_Prototype_1 Elevator stay\nrun 1.9");
		Assert.Equal(5f, cube.position.y);
		Run("run 2");
		Assert.InRange(cube.position.y, 5.5f, 220f);
		Run("run 8");
		// The floor reaches 1 at about 11.9 s of contact and 2 at about 20.9 s.
		Assert.Equal(1, Get<house_elevator>("Toon_Prototype_1").elevator_floor);
		Run("run 9");
		Assert.Equal(2, Get<house_elevator>("Toon_Prototype_1").elevator_floor);
		Run("run 2.1");
		float top = cube.position.y;
		Run("run 1");
		// By about 23 s the cube is coming back down.
		Assert.True(cube.position.y < top);
		// The toon keeps the 5-unit gap above the cube that it started with (10 - 5).
		Assert.Equal(5f, toon.position.y - cube.position.y, 3);

		// Ending contact halts the cube: its height holds over a further second.
		Run("collide Toon_Prototype_1 Elevator exit\nrun 1");
		float still = cube.position.y;
		Run("run 1");
		Assert.Equal(still, cube.position.y);
	}

	[Fact]
	public void The_hq_sign_spins_the_clock_tells_the_time_the_camera_orbits_and_labels_face_the_toon()
	{
		Run(@"scene TTC_Playground
			new Toon_Prototype_1
			set Toon_Prototype_1 Transform.eulerAngles 0,30,0
			new Sign Toon_HQ_HP
			new Clock Horloge_Realtime
			new Heures, Minutes
			new Target
			new Camera Cam_Script_videos
			set Camera Cam_Script_videos.rotateAroundObject Target Transform
			set Camera Transform.position 10,0,0
			new Label text_3d_general
			new Particles particle_system ParticleSystem
			run 1");
		// Each hand starts at 270 degrees and moves back 30 per hour on a 12-hour dial or 6 per
		// minute; at 3:15 both come to 180.
		int hour = 270 - DateTime.Now.Hour % 12 * 30, minute = 270 - DateTime.Now.Minute * 6;

		Assert.Equal(50 / 3f, Obj("Sign").transform.eulerAngles.y, 2);
		Assert.Equal(Quaternion.AngleAxis(hour, Vector3.right).eulerAngles, Obj("Heures").transform.eulerAngles);
		Assert.Equal(Quaternion.AngleAxis(minute, Vector3.right).eulerAngles, Obj("Minutes").transform.eulerAngles);
		Vector3 camera = Obj("Camera").transform.position;
		// The camera, starting 10 units out on x, orbits Target 5 degrees in 1 s: x = 10 cos 5°, z
		// = -10 sin 5°.
		Assert.Equal(new Vector3(10 * (float)Math.Cos(5 * Math.PI / 180), 0, -10 * (float)Math.Sin(5 * Math.PI / 180)), camera);
		// With the toon turned to 30 degrees, the label's yaw must come to 300.
		Assert.Equal(300f, Obj("Label").transform.eulerAngles.y, 3);
		Assert.Equal("Foreground", Get<Renderer>("Particles").sortingLayerName);
	}
}

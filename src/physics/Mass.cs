namespace Common.physics
{
    /// <summary>
    /// Point mass; forces add up between Init calls and Simulate integrates one Euler step.
    /// </summary>
    public class Mass
    {
        public float m;
        public Vector2 pos;
        public Vector2 vel;
        public Vector2 force;

        public Mass(float m)
        {
            this.m = m;
        }

        public void Init()
        {
            force = new Vector2();
        }

        public void ApplyForce(Vector2 force)
        {
            this.force += force;
        }

        public void Simulate(float dt)
        {
            vel += force / m * dt;
            pos += vel * dt;
        }
    }
}

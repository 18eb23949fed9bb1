/*
 * Runs a coroutine-style enumerator for a tile entity one step per Tick. Waits and yielded
 * enumerators become child tasks, and the parent resumes only after its child ends. Tick returns
 * true once the enumerator is exhausted, Stop is called, or the entity is removed.
 */
using System.Collections;

public class TileTask {
	public TileEntity Entity { get; private set; }
	public bool PauseWhenBusy = false;
	private IEnumerator Enumerator;
	private TileTask Child = null;
	public bool Ended { get; private set; }
	public object Parent { get; private set; }
	
	public TileTask(TileEntity entity, IEnumerator enumerator, object parent) {
		Entity = entity;
		Enumerator = enumerator;
		Parent = parent;
	}

	public bool Tick() {
		// Removal is latched with |=, so the task never resumes once its entity is gone.
		Ended |= Entity.IsRemoved;
		
		if(!Ended && (!PauseWhenBusy || !Entity.Status.Busy)) {
			if(Child != null) {
				// A yielded TileTask owned by another parent is not ticked here; it is only polled
				// until it ends.
				if(Child.Parent == this && !Child.Ended) {
					Child.Tick();
				}

				if(Child.Ended) {
					Child = null;
				}
			}

			if(Child == null) {
				if(Enumerator.MoveNext()) {
					var yieldData = Enumerator.Current;
					
					// A null yield resumes the enumerator on the next Tick.
					if(yieldData != null) {
						if(yieldData is float) {
							Child = new TileTask(Entity, Wait((float)yieldData), this);
						}
						else if(yieldData is double) {
							Child = new TileTask(Entity, Wait((float)(double)yieldData), this);
						}
						else if(yieldData is int) {
							// An int is also treated as seconds, through the float overload.
							Child = new TileTask(Entity, Wait((int)yieldData), this);
						}
						else if(yieldData is IEnumerator) {
							Child = new TileTask(Entity, (IEnumerator)yieldData, this);
						}
						else if(yieldData is TileTask) {
							Child = (TileTask)yieldData;
						}
						else {
							// The value is logged and dropped, so the enumerator continues on the
							// next Tick with no child.
							Logger.ErrorCh("tileworld", ErrorCodes.TileWorld, "Unsupported TileTask yield return type " + yieldData + " (" + yieldData.GetType().Name + ")");
						}
					}
				}
				else {
					Ended = true;
				}
			}
		}

		return Ended;
	}

	private IEnumerator Wait(float seconds) {
		while(seconds > 0) {
			// For example, 1.0 seconds with a delta of 0.25 yields four times before the wait
			// ends.
			seconds -= Entity.World.TickDeltaTime;
			yield return null;
		}
	}

	public void Stop() {
		Ended = true;
	}
}

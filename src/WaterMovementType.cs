/*
 * Declares four named water movement modes as a plain enum.
 */
using UnityEngine;

public enum WaterMovementType { directional, island , flowmap, still};

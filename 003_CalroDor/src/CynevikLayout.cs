/*
 * Declares four public enums naming button modes, button types and condition kinds; they hold no
 * logic of their own.
 */
namespace CalroDor
{
    /// <summary>
    /// Members take implicit values from zero in order, so stop_off is 0; inserting or reordering
    /// members shifts every later value.
    /// </summary>
    public enum buttonmode { stop_off, forward_on, reverse, _if, _ifnot, _else, _end, ignore, restore, execute, repeat, once, twice, thrice, fourtimes, fivetimes, sixtimes, seventimes, eighttimes, ninetimes, tentimes, one, two, three, four, five, six, seven, eight, nine, ten, elevin, twelve, thirteen, fourteen, fifteen, sixteen, seventeen, eighteen, nineteen, twenty, nul };
    public enum buttontype { track, aux, pwm, trackstate, trackstaterev, trackstatefwd, auxstate, sense, callback, callbackif, callbackifnot, callbackexp, callbackifexp, callbackifnotexp, callbackcount, callbackifcount, callbackifnotcount, callbackgap, callbackifgap, callbackifnotgap, analogread, program, nul };
    /// <summary>
    /// These names repeat some buttontype members but with different values: sense is 0 here, yet 7
    /// in buttontype, so casting between the enums does not keep the name.
    /// </summary>
    public enum ifNotElseTypes { sense, trackstate, auxstate, callbackif, callbackifnot }
    public enum ifOrIfnot { _if, _ifnot, nul }
}

/*
 * Outcome of one option handler. The parser stops with an error on the Stop flag and moves past the
 * next argument on the Skip flag. SuccessAndStop is what a handler returns after it has consumed
 * the following argument as its value: a success that skips that argument, not an error.
 */
using System;

[Flags]
internal enum ParserState
{
    Success = 0x01,
    Failure = 0x02,
    Stop = Failure,
    Skip = 0x04,
    SuccessAndStop = Success | Skip
}

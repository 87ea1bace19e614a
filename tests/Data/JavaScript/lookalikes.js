function pick(foo, n) {
    switch (foo) {
        case 1:
            n = 1;
            break;
        case 2:
            n = 2;
    }
    if (!!foo) { n = - -n; }
    var patterns = [/\x1F/, /\x21/];
    var length = foo.length;
    for (var i = 0; i < length; i++) {
        n = i;
        pick(i, n);
    }
    for (var j = 0; j < foo.length; j++) {
        n = j;
    }
    return n;
}

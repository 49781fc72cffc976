#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

typedef unsigned short AECHAR;
struct point { int x; int y; };

int add(const char *label, int a, int b)
{
    int sum = a + b;
    printf("%s %d\n", label, sum);
    return sum;
}

int main(void)
{
    struct point p = { 1, 2 };
    AECHAR *greeting = calloc(8, sizeof(AECHAR));
    greeting[0] = 'h';
    greeting[1] = 'i';
    int total = add("first", 3, 4);
    total = add("second", total, p.y);
    for (int i = 0; i < 3; i++)
        sleep(1);
    free(greeting);
    return 0;
}
